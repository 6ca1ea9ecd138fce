/// <summary>
/// Stores label text, marking only "Chat_Today" and "Chat_Yesterday" as localization keys.
/// </summary>
public class LineBreakData
{
	public LineBreakData(string text)
	{
		Text = text;
        IsLocalizationKey = text == "Chat_Today" || text == "Chat_Yesterday";
	}

	public string Text { get; private set; }

    public bool IsLocalizationKey { get; private set; }
}
