// Stand-in for I2 Localization's GoogleTranslation (I2.Loc.GoogleTranslation). No web translation service is
// reached: the text comes back as it was written.
using System;

namespace I2.Loc
{
    /// <summary>
    /// Machine translation of free text.
    /// </summary>
    public static class GoogleTranslation
    {
        public static void Translate(string text, string LanguageCodeFrom, string LanguageCodeTo, Action<string> OnTranslationReady)
        {
            OnTranslationReady(text);
        }
    }
}
