/*
 * Holds the player's audio, graphics, notification and panel preferences as attribute-tagged
 * properties, which PlayerPrefsUtils fills from and saves to Unity PlayerPrefs. Construction first
 * seeds a device-dependent shadow default and then loads the stored values. Loading and saving
 * both fire the settings signal, while changing the localization language fires a separate
 * language signal. Subscribers to either signal are bound to the intersection of their own
 * lifetime and the manager's.
 */
using System;
using System.Text;
using AgeOfPhoenix.Client.Assets.System.Scripts.Core;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Core.Settings {
	using Utils.Prefs;

	public class SettingsManager
	{
    private const bool IS_RELEASE = true;
		private readonly Lifetime _lifetime;

		private readonly Utils.Signal _settingsListeners;
    private readonly Utils.Signal _languageListeners;
    
		public SettingsManager(Lifetime lifetime)
		{
			_lifetime = lifetime;

      _settingsListeners = new Utils.Signal(_lifetime);
      _languageListeners = new Utils.Signal(_lifetime);

			// The shadow default must be written before LoadSettings so that Fill reads the
			// device-based value. A failing load is only logged, so construction still succeeds,
			// with any properties left unfilled.
			InitializeDefaultShadowSettings();
			try
			{
				LoadSettings();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
    }

		[PlayerPrefsValue("AudioMute", false)]
		public bool AudioMute { get; set; }

		[PlayerPrefsValue("IsMusicOn", true)]
		public bool IsMusicOn { get; set; }

    [PlayerPrefsValue("MusicVolume", 1f)]
    public float MusicVolume { get; set; }

		[PlayerPrefsValue("IsSoundOn", true)]
		public bool IsSoundOn { get; set; }

		[PlayerPrefsValue("SoundsVolume", 1f)]
		public float SoundsVolume { get; set; }
    
		[PlayerPrefsValue("IsAnimationsOn", true)]
		public bool IsAnimationsOn { get; set; }

		[PlayerPrefsValue("IsWaterOn", true)]
		public bool IsWaterOn { get; set; }

		[PlayerPrefsValue("IsEffectsOn", true)]
		public bool IsEffectsOn { get; set; }

		[PlayerPrefsValue("IsShadowsOn", true)]
		public bool IsShadowsOn { get; set; }

		[PlayerPrefsValue("IsMapAutoHide", true)]
		public bool IsMapAutoHide { get; set; }

		[PlayerPrefsValue("KingdomAutoHidePanel", true)]
		public bool KingdomAutoHidePanel { get; set; }

    [PlayerPrefsValue("ShowDebugLoginWnd", false)]
		public bool ShowDebugLoginWnd { get; set; }

		[PlayerPrefsValue("IsDailyQuestNotificationsOn", true)]
		public bool IsDailyQuestNotificationsOn { get; set; }

		[PlayerPrefsValue("IsBuildNotificationsOn", true)]
		public bool IsBuildNotificationsOn { get; set; }

		[PlayerPrefsValue("IsResearchNotificationsOn", true)]
		public bool IsResearchNotificationsOn { get; set; }

		[PlayerPrefsValue("IsDailyQuestRefreshNotificationsOn", true)]
		public bool IsDailyQuestRefreshNotificationsOn { get; set; }

		[PlayerPrefsValue("IsTrainNotificationsOn", true)]
		public bool IsTrainNotificationsOn { get; set; }

    public string ChatTranslationLanguage
    {
      // This is stored under its own key. Until it is set, it falls back to the name of the
      // current UI language.
      get { return PlayerPrefs.GetString("ChatTranslationLanguage", Language.ToString()); }
      set { PlayerPrefs.SetString("ChatTranslationLanguage", value); }
    }

    public LanguageKind Language
    {
      get
      {
        var strLanguage = LocalizationManager.CurrentLanguage;
        // The parse ignores case, but it throws if the localization language name matches no
        // LanguageKind member.
        return (LanguageKind)Enum.Parse(typeof(LanguageKind), strLanguage, true);
      }
    }

		public void ListenSettingsChange(Lifetime lifetime, Action action)
		{
      // The subscription's lifetime ends as soon as either the caller's lifetime or the manager's
      // lifetime ends.
      var l = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
      _settingsListeners.Subscribe(l, action);
		}

    public void ListenLanguageChange(Lifetime lifetime, Action action)
    {
      var l = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
      _languageListeners.Subscribe(l, action);
    }

		public void LoadSettings()
		{
			InitializeDefaultShadowSettings();
			
			// The properties are filled before the signal fires, so listeners read the loaded
			// values.
			PlayerPrefsUtils.Fill(this);
			_settingsListeners.Fire();
		}

		public void SaveSettings()
		{
			PlayerPrefsUtils.Save(this);
		  _settingsListeners.Fire();
		}

    public void SetLanguage(string newLanguage)
    {
      LocalizationManager.CurrentLanguage = newLanguage;
      // The localization language is switched before listeners run, so they see the new value.
      _languageListeners.Fire();
    }

		private void InitializeDefaultShadowSettings()
		{
			var isShadowsOnKey = PlayerPrefsUtils.GetKey(this, "IsShadowsOn");
			// The key is written only when it is absent, so a value the player has saved is never
			// overwritten. Low and Medium devices get 0 and High devices get 1. Any other level
			// leaves the key unset.
			if (!PlayerPrefs.HasKey(isShadowsOnKey))
			{
				switch (QualityManager.DeviceLevel)
				{
					case QualityLevel.Low:
					case QualityLevel.Medium:
						PlayerPrefs.SetInt(isShadowsOnKey, 0);
						break;
					case QualityLevel.High:
						PlayerPrefs.SetInt(isShadowsOnKey, 1);
						break;
				}
			}
		}
	}
}
