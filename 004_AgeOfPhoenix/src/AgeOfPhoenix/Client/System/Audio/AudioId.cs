namespace AgeOfPhoenix.Client.System.Audio
{
    /// <summary>
    /// Sounds the code plays by id; AudioManager finds the clip whose name spells the id. None is the current
    /// theme before any theme plays, so the first theme is not taken for a repeat.
    /// </summary>
    public enum AudioId
    {
        None,
        WarTheme,
        CityTheme,
        WorldTheme,
        Click,
        Gold,
        ChestOpen,
        Teleportation,
        QuestStartButton,
        BattleAnimation,
        BattleStepsLoop,
    }
}
