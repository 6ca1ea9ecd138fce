/// <summary>
/// The kinds of map object the watchtower finder lists. The value is also the index in its type filter, and
/// Town and Invader double as the scroll item types 0 and 1; each name plus "_name" is its localisation key.
/// </summary>
public enum ELocationType
{
    Town,
    Invader,
    Farmlands,
    GoldFields,
    IronDeposits,
    SilverAltar,
    HewersCamp,
    LumberjacksShed,
    InvadersLair,
    Ruins,
    Satellite,
}
