/*
 * Maps a language code to a LanguageKind using only its first two characters, so "en-US" reads as
 * English and "pt_BR" as Portuguese.
 */
namespace MelteLio.StrategyX.Common.Api
{
  public static class LanguageUtils
  {
    public static bool TryParse(string langCode, out LanguageKind kind)
    {
      // kind is English on every false return, including null, one-character and unknown codes.
      kind = LanguageKind.English;
      if (string.IsNullOrEmpty(langCode) || langCode.Length < 2)
        return false;
      // The match is case-sensitive: "EN" or "De" fall to the default case and return false.
      switch (langCode.Substring(0, 2))
      {
        case "en":
          kind = LanguageKind.English;
          break;
        case "uk":
          kind = LanguageKind.Ukrainian;
          break;
        case "be":
          kind = LanguageKind.Belarusian;
          break;
        case "ru":
          kind = LanguageKind.Russian;
          break;
        case "de":
          kind = LanguageKind.German;
          break;
        case "fr":
          kind = LanguageKind.French;
          break;
        case "pt":
          kind = LanguageKind.Portuguese;
          break;
        default:
          return false;
      }
      return true;
    }
  }
}
