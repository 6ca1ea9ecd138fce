namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// The mini tutorials; the number is the key under which the server keeps one as done (TutorialProgressEx).
    /// </summary>
    public enum MiniTutorialKind
    {
        ForgeCraft,
        ForgeFuse,
        UpgradeHeroSkills,
        VipStatus,
        WorkshopInsertGem,
    }
}
