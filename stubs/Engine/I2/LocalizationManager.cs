// Stand-in for I2 Localization's runtime (I2.Loc.LocalizationManager). No term data ships: a term translates to
// itself, TryGetTermTranslation finds nothing, and the languages are English (en) and Russian (ru). Like the
// engine plugin, the chosen language is kept in PlayerPrefs under "I2 Language".
using System;
using UnityEngine;

namespace I2.Loc
{
    /// <summary>
    /// The current language and the translation of terms.
    /// </summary>
    public static class LocalizationManager
    {
        /// <summary>
        /// Called when the language changes.
        /// </summary>
        public delegate void OnLocalizeCallback();

        private const string LanguagePrefsKey = "I2 Language";

        private static readonly string[] _languages = { "English", "Russian" };
        private static readonly string[] _languageCodes = { "en", "ru" };

        private static string _currentLanguage;
        private static string _currentLanguageCode;

        public static event OnLocalizeCallback OnLocalizeEvent;

        public static string CurrentLanguage
        {
            get
            {
                InitializeIfNeeded();
                return _currentLanguage;
            }
            set
            {
                InitializeIfNeeded();
                int index = Array.IndexOf(_languages, value);
                if (index < 0 || _currentLanguage == value)
                {
                    return;
                }
                SetLanguage(index);
                PlayerPrefs.SetString(LanguagePrefsKey, value);
                if (OnLocalizeEvent != null)
                {
                    OnLocalizeEvent();
                }
            }
        }

        public static string CurrentLanguageCode
        {
            get
            {
                InitializeIfNeeded();
                return _currentLanguageCode;
            }
        }

        /// <summary>
        /// Neither language reads right to left.
        /// </summary>
        public static bool IsRight2Left
        {
            get { return false; }
        }

        public static bool HasLanguage(string language)
        {
            return Array.IndexOf(_languages, language) >= 0;
        }

        /// <summary>
        /// Returns the term itself, since no term has a translation here.
        /// </summary>
        public static string GetTermTranslation(string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreRTLnumbers)
        {
            return Term;
        }

        public static bool TryGetTermTranslation(string Term, out string Translation)
        {
            Translation = null;
            return false;
        }

        private static void InitializeIfNeeded()
        {
            if (_currentLanguage != null)
            {
                return;
            }
            int index = Array.IndexOf(_languages, PlayerPrefs.GetString(LanguagePrefsKey, _languages[0]));
            SetLanguage(index < 0 ? 0 : index);
        }

        private static void SetLanguage(int index)
        {
            _currentLanguage = _languages[index];
            _currentLanguageCode = _languageCodes[index];
        }
    }
}
