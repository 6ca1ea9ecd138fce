namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Whether the last history move opened a screen or went back to one.
    /// </summary>
    public enum UIHistoryMoveDirection
    {
        Forward,
        Backward,
    }
}
