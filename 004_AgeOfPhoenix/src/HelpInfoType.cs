/// <summary>
/// The kind of piece a help text is cut into: plain text, a header, an image or a link.
/// </summary>
public enum HelpInfoType
{
    Text,
    Header,
    Image,
    Link,
}
