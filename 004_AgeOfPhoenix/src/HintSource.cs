/// <summary>
/// Where a TextHint takes its text from: a localization key, or an IHintInfo on a target object.
/// </summary>
public enum HintSource
{
    LocalizationString,
    HintInfoObject,
}
