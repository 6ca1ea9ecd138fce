/// <summary>
/// What the gem popup is opened for: inserting a gem, removing it, or only showing it.
/// </summary>
public enum GemInfoPopupState
{
    Insert,
    Remove,
    Info,
}
