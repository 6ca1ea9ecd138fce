namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// The buttons a big tutorial popup can show; each gets its own caption.
    /// </summary>
    public enum TutorialPopupAction
    {
        Continue,
        Start,
    }
}
