/// <summary>
/// The PlayerInfo window's tabs, as their places in it (UIPrefabsConfig), for GetTab.
/// </summary>
public enum WindowTab
{
    Description,
}
