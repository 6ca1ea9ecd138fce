namespace AgeOfPhoenix.Client.System.Scripts.Analytics
{
    /// <summary>
    /// The player's gender as an analytics service takes it.
    /// </summary>
    public enum UserGender
    {
        Unknown,
        Male,
        Female,
    }
}
