namespace AgeOfPhoenix.Client.Assets.System.Core
{
    /// <summary>
    /// Which HUD scene the game loads.
    /// </summary>
    public enum HudKind
    {
        Mobile,
        Standalone,
        WebGl,
    }
}
