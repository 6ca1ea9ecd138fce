/// <summary>
/// The kind of row in a chat list; the value is the row's item type in the infinite scroll.
/// </summary>
public enum ChatEntryType
{
    Loader,
    LineBreak,
    MessageMy,
    MessageOther,
    MessageBan,
}
