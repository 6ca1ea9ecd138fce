namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// The state of the building a building screen shows.
    /// </summary>
    public enum WindowState
    {
        Usual,
        Upgrading,
        Destroying,
        MaxLevel,
    }
}
