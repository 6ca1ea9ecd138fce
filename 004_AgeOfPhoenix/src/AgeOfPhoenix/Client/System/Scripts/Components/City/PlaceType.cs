namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
    /// <summary>
    /// Where a city plot lies; the BuildingSlotKind a building needs is this value plus one.
    /// </summary>
    public enum PlaceType
    {
        InsideCitadel,
        OutsideCitadel,
    }
}
