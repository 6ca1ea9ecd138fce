/// <summary>
/// The tabs of the AllianceHelpUpgrade window, as their places in it (UIPrefabsConfig), for GetTab.
/// </summary>
public enum Alliance_HelpUpgradeTabType
{
    UpgradeHelp,
}
