namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Where the small tutorial banner stands, from parked above the screen to parked below it.
    /// TutorialSmallPopup moves the banner one step per value away from Middle (value 2), so the
    /// order matters.
    /// </summary>
    public enum PopupPosition
    {
        HideUpper,
        Upper,
        Middle,
        Bottom,
        HideBottom,
    }
}
