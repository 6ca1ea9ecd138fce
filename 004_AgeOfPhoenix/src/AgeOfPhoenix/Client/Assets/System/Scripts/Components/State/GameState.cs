namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.State
{
    /// <summary>
    /// The scene the game is in. None means no preference or no scene yet; Empty is reported
    /// while there is no state manager.
    /// </summary>
    public enum GameState
    {
        None,
        Empty,
        Login,
        City,
        Kingdom,
        KingdomsMap,
    }
}
