namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// What just happened in the UI, as reported to the UI action listeners.
    /// </summary>
    public enum UIActionKind
    {
        PopupOpened,
        TabClosed,
        TabOpened,
        TabSelectionChange,
        TopWindowClosed,
        TopWindowOpened,
        UIClosed,
    }
}
