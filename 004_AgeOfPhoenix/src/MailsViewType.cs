/// <summary>
/// The Mail window's tabs, as their places in it (UIPrefabsConfig), for GetTab.
/// </summary>
public enum MailsViewType
{
    System = 1,
    Standalone = 2,
}
