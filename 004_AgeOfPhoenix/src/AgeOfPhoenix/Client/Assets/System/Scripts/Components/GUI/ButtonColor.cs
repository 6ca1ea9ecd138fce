namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Colour of a popup's accept button; Red marks a destructive action.
    /// </summary>
    public enum ButtonColor
    {
        Green,
        Red,
    }
}
