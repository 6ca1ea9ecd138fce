namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// The screen edge a FadeControl panel slides out to.
    /// </summary>
    public enum BorderAlignment
    {
        Bottom,
        Left,
        Top,
        Right,
    }
}
