/*
 * Treats only the city, war and world themes as music themes.
 */
using AgeOfPhoenix.Client.System.Audio;

public static class AudioIdExtensions
{
    public static bool IsMusicTheme(this AudioId id)
    {
        return id == AudioId.CityTheme || id == AudioId.WarTheme || id == AudioId.WorldTheme;
    }
}
