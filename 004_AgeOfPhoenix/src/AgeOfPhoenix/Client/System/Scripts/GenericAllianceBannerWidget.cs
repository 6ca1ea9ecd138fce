/*
 * Shows an alliance banner built from three layered images and offers helpers that map logo,
 * shield and colour ids to sprites and colours. Setting Banner loads each image by clamped id and
 * hides all three when the banner is null, then marks them for redraw. A click opens the alliance
 * info tab only after SetBannerClickable has stored an id.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;


namespace AgeOfPhoenix.Client.System.Scripts
{
	public class GenericAllianceBannerWidget : Binding.APropertyBindableBehaviour
	{
		[SerializeField]
		private Image BannerLogo;

		[SerializeField]
		private Image BannerShield;

		[SerializeField]
		private Image BannerColor;

		private AllianceBanner _banner;
		private AllianceId _allianceId;

		/// <summary>
		/// Numbers of sprite variants; ids passed to the lookup methods are clamped into 1..these
		/// counts.
		/// </summary>
		private int _bannerLogosCount = 8;
		private int _bannerShieldsCount = 8;
		private int _bannerBackCount = 8;

		public AllianceBanner Banner
		{
			get { return _banner; }
			set
			{
				_banner = value;
				if (BannerLogo != null)
				{
					BannerLogo.Set(_banner == null ? null : GetLogoById(_banner.AllianceLogoSkin));
				}
				if (BannerShield != null)
				{
					BannerShield.Set(_banner == null ? null : GetShieldOverById(_banner.AllianceShieldSkin));
				}
				if (BannerColor != null)
				{
					// The back sprite depends on both the shield skin and the colour code, e.g.
					// skin 3 with colour 5 loads "AllianceBannerBack3_5"; only the skin is
					// clamped.
					BannerColor.Set(_banner == null ? null : GetShieldBackById(_banner.AllianceShieldSkin, _banner.AllianceColorCode));
				}
				if (BannerLogo != null)
				{
					BannerLogo.enabled = _banner != null;
				}
				if (BannerShield != null)
				{
					BannerShield.enabled = _banner != null;
				}
				if (BannerColor != null)
				{
					BannerColor.enabled = _banner != null;
				}
				// Each image that is present is redrawn, whether it was just shown or hidden.
				SetAllDirty();
			}
		}

		public void SetAllDirty()
		{
			if (BannerColor != null)
			{
				BannerColor.SetAllDirty();
			}
			if (BannerLogo != null)
			{
				BannerLogo.SetAllDirty();
			}
			if (BannerShield != null)
			{
				BannerShield.SetAllDirty();
			}
		}

		public void SetBannerClickable(AllianceId allianceId)
		{
			_allianceId = allianceId;
		}

		public int GetBannerLogosCount()
		{
			return _bannerLogosCount;
		}

		public int GetBannerShieldsCount()
		{
			return _bannerShieldsCount;
		}

		public int GetBannerColorsCount()
		{
			if (UI.bannerColors == null)
			{
				return 0;
			}
			return UI.bannerColors.Length;
		}

		public AsyncSprite GetLogoById(int id)
		{
			// Ids start at 1, so 0 becomes 1 and 12 becomes 8.
			id = Mathf.Clamp(id, 1, _bannerLogosCount);
			return IconPreloader.LoadExternalSprite("AllianceBannerLogo" + id);
		}

		public AsyncSprite GetShieldOverById(int id)
		{
			id = Mathf.Clamp(id, 1, _bannerShieldsCount);
			return IconPreloader.LoadExternalSprite("AllianceBannerOver" + id);
		}

		public AsyncSprite GetShieldBackById(int id, int colorId)
		{
			id = Mathf.Clamp(id, 1, _bannerBackCount);
			return IconPreloader.LoadExternalSprite(string.Format("AllianceBannerBack{0}_{1}", id, colorId));
		}

		public Color GetColorById(int id)
		{
			if (UI.bannerColors == null || UI.bannerColors.Length == 0)
			{
				return Color.white;
			}
			// Colour ids are 1-based: id 1 reads index 0, and an id past the end reads the last
			// colour.
			id = Mathf.Clamp(id, 1, UI.bannerColors.Length);
			return UI.bannerColors[id-1];
		}

		public AllianceBanner GetRandomBanner()
		{
			// Range with int bounds excludes the upper one, so adding 1 gives ids 1..count; with
			// no colours it yields colour code 1.
			return new AllianceBanner
			{
				AllianceLogoSkin = UnityEngine.Random.Range(0, GetBannerLogosCount()) + 1,
				AllianceShieldSkin = UnityEngine.Random.Range(0, GetBannerShieldsCount()) + 1,
				AllianceColorCode = UnityEngine.Random.Range(0, GetBannerColorsCount()) + 1
			};
		}

		public void OnBannerClick()
		{
			// Stays null until SetBannerClickable is called, so clicks do nothing before that.
			if (_allianceId != null)
			{
				UI.GetTab<Alliance_InfoTab>(WindowId.AllianceInfo).Open(_allianceId);
			}
		}
	}
}
