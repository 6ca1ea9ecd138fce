/*
 * Exposes the game's settings to a bound settings tab, reading every bindable value straight from
 * Game.Settings and writing changes back with a save. The toggle setters other than IsMapAutoHide
 * save only when the value changes, while the volume setters save on every write. The language
 * entries open selector popups whose callbacks store the choice and set the window title again.
 * ActivateCore caches the settings manager and rebinds all properties; DeactivateCore saves once
 * more through that cached reference.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Settings;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Audio;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Binding;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI {
   public class SettingsUIController : ATab {
      
      /// <summary>
      /// Assigned only in ActivateCore, so DeactivateCore relies on the tab having been activated
      /// first.
      /// </summary>
      private SettingsManager _settingsManager;

      
      #region Bindable Properties

      [Bindable]
      public bool IsMusicOn
      {
         get { return Game.Settings.IsMusicOn; }
         set
         {
            // Skipping equal values means that writing the current value back does not trigger a
            // save.
            if (Game.Settings.IsMusicOn != value)
            {
               Game.Settings.IsMusicOn = value;
               Game.Settings.SaveSettings();
            }
         }
      }

      [Bindable]
      public bool IsSoundOn
      {
         get { return Game.Settings.IsSoundOn; }
         set
         {
            if (Game.Settings.IsSoundOn != value)
            {
               Game.Settings.IsSoundOn = value;
               Game.Settings.SaveSettings();
            }
         }
      }

      [Bindable]
      public float MusicVolume
      {
         get { return Game.Settings.MusicVolume; }
         set
         {
            // Saves on every write with no equality check, so each value a bound control reports
            // triggers a save.
            Game.Settings.MusicVolume = value;
            Game.Settings.SaveSettings();
         }
      }

      [Bindable]
      public float SoundVolume
      {
         get { return Game.Settings.SoundsVolume; }
         set
         {
            Game.Settings.SoundsVolume = value;
            // Plays the click sound on each write, before the save.
            Game.Audio.Play(AudioId.Click);
            Game.Settings.SaveSettings();
         }
      }

      [Bindable]
      public bool IsAnimationsOn
      {
         get { return Game.Settings.IsAnimationsOn; }
         set
         {
            if (Game.Settings.IsAnimationsOn != value)
            {
               Game.Settings.IsAnimationsOn = value;
               Game.Settings.SaveSettings();
            }
         }
      }

      [Bindable]
      public bool IsWaterOn
      {
         get { return Game.Settings.IsWaterOn; }
         set
         {
            if (Game.Settings.IsWaterOn != value)
            {
               Game.Settings.IsWaterOn = value;
               Game.Settings.SaveSettings();
            }
         }
      }

      [Bindable]
      public bool IsEffectsOn
      {
         get { return Game.Settings.IsEffectsOn; }
         set
         {
            if (Game.Settings.IsEffectsOn != value)
            {
               Game.Settings.IsEffectsOn = value;
               Game.Settings.SaveSettings();
            }
         }
      }

      [Bindable]
      public bool IsShadowsOn
      {
         get { return Game.Settings.IsShadowsOn; }
         set
         {
            if (Game.Settings.IsShadowsOn != value)
            {
               Game.Settings.IsShadowsOn = value;
               Game.Settings.SaveSettings();
            }
         }
      }

      [Bindable]
      public bool IsMapAutoHide
      {
         get { return Game.Settings.IsMapAutoHide; }
         set
         {
            if (Game.Settings.IsMapAutoHide != value)
            {
               Game.Settings.IsMapAutoHide = value;
               
            }
            // Unlike the other toggles, this setter saves even when the value is unchanged.
            Game.Settings.SaveSettings();
         }
      }

      [Bindable]
      public bool IsPCVersion
      {
         // Read-only, so the binding has nothing to write here.
         get { return Game.IsPCVersion; }
      }

      [Bindable]
		public AsyncSprite LanguageFlag {
			get { return IconPreloader.LoadLanguageIcon (LocalizationManager.CurrentLanguage); }
		}

		[Bindable]
		public string Language {
			// The term is the language name plus "_Name"; a current language of English looks up
			// English_Name.
			get { return ScriptLocalization.Get(LocalizationManager.CurrentLanguage + "_Name"); }
		}

      [Bindable]
      public AsyncSprite ChatLanguageFlag
      {
         get { return IconPreloader.LoadLanguageIcon(Game.Settings.ChatTranslationLanguage); }
      }

      [Bindable]
      public string ChatLanguage
      {
         get { return ScriptLocalization.Get(Game.Settings.ChatTranslationLanguage + "_Name"); }
      }

        #endregion

        #region ATab methods
        protected override void ActivateCore(object data)
        {
            _settingsManager = Game.Settings;
            
            // Rebinds so the view reads the current settings each time the tab opens.
            MakeBindReadyAndRebindAll();
        }

		protected override void DeactivateCore ()
		{
			// Saves on leaving the tab, in addition to the saves made by the setters.
			_settingsManager.SaveSettings ();
		}
		#endregion

        #region Buttons actions

		public void ShowPushMessagesTab()
		{
			Game.UI.GetTab<PushNotificationsUIController>(WindowId.PushSettings).Open();
		}


        public void OnGameLanguageSelect()
        {
            // Passes the current language as the preselected entry, and OnLanguageChanged as the
            // callback the popup calls with the chosen language.
            Game.UI.OpenPopup(PopupId.GameLanguageSelectorPopup, new GameLanguageSelectorContent.Data
            {
                Selected = LocalizationManager.CurrentLanguage,
                OnSelectAction = OnLanguageChanged
            });
        }
        private void OnLanguageChanged(string newLanguage)
        {
			Game.Settings.SetLanguage(newLanguage);
         
         // Sets the title again after SetLanguage, so it is looked up under the new language.
         ParentWindow.SetLocalizedTitle(ScriptLocalization.SettingsTab);
        }

        public void OnChatLanguageSelect()
        {
            // Enum.Parse turns the stored name into its LanguageKind number and throws if the
            // stored string is not a LanguageKind member name.
            Game.UI.OpenPopup(PopupId.ChatLanguageSelectorPopup, new ChatLanguageSelectorContent.Data
            {
               Selected = (int)Enum.Parse(typeof(LanguageKind), Game.Settings.ChatTranslationLanguage),
                OnSelectAction = OnChatLanguageChanged
            });
        }
        private void OnChatLanguageChanged(int newLanguageId)
        {
            // Stores the member name, the inverse of the parse in OnChatLanguageSelect, so the id
            // round-trips through the name.
            Game.Settings.ChatTranslationLanguage = ((LanguageKind)newLanguageId).ToString();
            // Rebinds so ChatLanguageFlag and ChatLanguage show the new choice; OnLanguageChanged
            // does not rebind.
            MakeBindReadyAndRebindAll();

            ParentWindow.SetLocalizedTitle(ScriptLocalization.SettingsTab);
        }
        #endregion
	}
}
