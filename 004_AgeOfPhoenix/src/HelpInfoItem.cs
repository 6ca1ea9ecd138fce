/// <summary>
/// Holds a help-info type, a string value and an integer index, all set together by the
/// constructor.
/// </summary>
public class HelpInfoItem
{
    public HelpInfoType infoType;

    public string value;

    public int index;

    public HelpInfoItem(HelpInfoType infoType, string value, int index)
    {
        this.infoType = infoType;
        this.value = value;
        this.index = index;
    }

    /// <summary>
    /// Puts each labelled field on its own line.
    /// </summary>
    public override string ToString()
    {
        return string.Format("Type: {0} \n Value: {1} \n Index: {2}", infoType, value, index);
    }
}
