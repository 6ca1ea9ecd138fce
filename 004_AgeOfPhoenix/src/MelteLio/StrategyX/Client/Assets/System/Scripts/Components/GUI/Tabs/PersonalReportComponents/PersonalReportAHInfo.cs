/*
 * Fills a report row about an alliance hall with its location tag, preview image, localized name,
 * an optional status message, and the owning alliance's banner and name. Init must run first,
 * because it stores the hall info that OnUserInfoClick later reads. The alliance part is filled by
 * FillAllinaceInfo from the hall's cropped alliance data.
 */
namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs.PersonalReportComponents
{
	using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
	using AgeOfPhoenix.Client.System.Core.Extensions;
	using AgeOfPhoenix.Client.System.Scripts;
	using MelteLio.StrategyX.Common.Api;
	using MelteLio.StrategyX.Common.Utils;
	using UnityEngine;
	using UnityEngine.UI;

	public class PersonalReportAHInfo : MonoBehaviour
	{
		[SerializeField]
		private TextEx _textLocation;
		[SerializeField]
		private Image _imageFlag;
		[SerializeField]
		private Image _imageAvatar;
		[SerializeField]
		private Text _textName;
		[SerializeField]
		private GenericAllianceBannerWidget _allianceBanner;
		[SerializeField]
		private Text _textAllianceName;
		[SerializeField]
		private Text _textUserState;

		/// <summary>
		/// Set by Init and read by OnUserInfoClick, so a click before Init has no hall to show.
		/// </summary>
		private AllianceHallInfoCropped _info;

		public void Init(AllianceHallInfoCropped hallInfo, bool winner, string message)
		{
			_info = hallInfo;
			// The flag is tinted black for the winning side and red otherwise.
			_imageFlag.color = winner ? new Color(0.00f, 0.00f, 0.00f, 1.00f) : new Color(1.0f, 0.00f, 0.00f, 1.00f);

			_textLocation.text = _info.Location.ToTagString();
			_imageAvatar.Set(IconPreloader.LoadAHPreview(_info));
			_textName.text = _info.GetLocalizedName();

			// The state text is optional on the prefab. When it is present, it is shown only for a
			// non-empty message and hidden for a null or empty one.
			if (_textUserState != null)
			{
				if (!message.IsNullOrEmpty())
				{
					_textUserState.gameObject.SetActive(true);
					_textUserState.text = message;
				}
				else
				{
					_textUserState.gameObject.SetActive(false);
				}
			}
			FillAllinaceInfo(_info.AllianceInfoCropped);
		}

		private void FillAllinaceInfo(AllianceInfoCropped info)
		{
			// A hall with no alliance hides the banner and shows the localized not-captured text
			// in place of an alliance name.
			if (info == null)
			{
				_allianceBanner.gameObject.SetActive(false);
				_textAllianceName.text = I2.Loc.ScriptLocalization.not_captured;
			}
			else
			{
				_allianceBanner.gameObject.SetActive(true);
				_allianceBanner.Banner = info.AllianceBanner;
				_textAllianceName.text = info.GetNameWithTag();
			}
		}

		public void OnUserInfoClick()
		{
			_info.ShowInfo();
		}

		/// <summary>
		/// Only a KingdomLocation argument is opened; any other object is ignored.
		/// </summary>
		public void GoToLocation(object obj)
		{
			if (obj is KingdomLocation)
			{
				((KingdomLocation)obj).Open();
			}

		}
	}
}
