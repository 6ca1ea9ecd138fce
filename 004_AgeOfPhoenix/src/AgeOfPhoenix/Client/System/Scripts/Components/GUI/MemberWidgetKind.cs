namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI
{
    /// <summary>
    /// How an alliance member row is shown: as a plain member, or in a list of members to help.
    /// </summary>
    public enum MemberWidgetKind
    {
        Member,
        Help,
    }
}
