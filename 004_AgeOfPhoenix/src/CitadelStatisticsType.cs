/// <summary>
/// The rows of the Citadel statistics list. Citadel_StatisticsTab adds 0-4 as the resources, 5-10 as the military
/// rows and 15-17 as the misc rows by number, so the order is part of the meaning; each name plus "_Stat" is also
/// its localisation key.
/// </summary>
public enum CitadelStatisticsType
{
    Food,
    Lumbert,
    Iron,
    Stone,
    Silver,
    Attack,
    Defense,
    Espionage,
    Reinfocement,
    Hero,
    Misc,
    Knowledge,
    Buildings,
    AllianceHalls,
    Satellites,
    Influence,
    ResourcesAid,
    Resources,
}
