/*
 * Fills a report row for a non-player target with a flag tint by battle outcome, an optional
 * status message, a localized name, a preview chosen by type and level, the level number and a
 * location tag. All the filling happens in Init, and GoToLocation opens the location handed to it
 * by a click.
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

	public class PersonalReportNpcInfo : MonoBehaviour
	{
		[SerializeField]
		private Image _imageFlag;
		[SerializeField]
		private TextEx _textLocation;
		[SerializeField]
		private Image _imageAvatar;
		[SerializeField]
		private Text _textLevel;
		[SerializeField]
		private Text _textName;
		[SerializeField]
		private Text _textNpcState;

		public void Init(ReportWrapper report, KingdomCellObjectType npcType, int level, KingdomLocation location, bool winner, string message = null, bool isNuetral = false)
		{
			// Neutral rows leave the flag color as set on the prefab. Otherwise green marks a win
			// and orange-red a loss.
			if (!isNuetral)
			{
				_imageFlag.color = winner ? new Color(0.35f, 0.77f, 0.00f, 1.00f) : new Color(1.0f, 0.25f, 0.00f, 1.00f);
			}			

			if (_textNpcState != null)
			{
				if (!message.IsNullOrEmpty())
				{
					_textNpcState.gameObject.SetActive(true);
					_textNpcState.text = message;
				}
				else
				{
					_textNpcState.gameObject.SetActive(false);
				}
			}
			// Without a report, the name comes from the static form called with a null report, so
			// a null report is accepted here.
			_textName.text = report != null
				? report.GetNPCLocalizedName(npcType) :
			                 ReportWrapperEx.GetNPCLocalizedName(null, npcType);
			_imageAvatar.Set(IconPreloader.LoadNpcPreview(npcType, level));
			_textLevel.text = level.ToString();
			_textLocation.text = location.ToTagString();
		}

		public void GoToLocation(object obj)
		{
			if (obj is KingdomLocation)
			{
				((KingdomLocation)obj).Open();
			}
		}
	}
}
