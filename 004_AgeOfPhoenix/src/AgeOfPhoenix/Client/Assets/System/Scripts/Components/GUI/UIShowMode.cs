namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// How a screen is shown: as a page in the history, as a popup or as a top window.
    /// </summary>
    public enum UIShowMode
    {
        Page,
        Popup,
        TopWindow,
    }
}
