namespace AgeOfPhoenix.Client.System.Scripts.Components.City
{
    /// <summary>
    /// Whether a city plot is free and offers construction when clicked (Highlight, the state a plot starts in), or
    /// holds a building (Taken).
    /// </summary>
    public enum PlaceState
    {
        Highlight,
        Taken,
    }
}
