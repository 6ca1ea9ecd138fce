/// <summary>
/// Titles of the resource blocks in a personal report; each name is its localisation key.
/// </summary>
public enum PersonalReportBlocksTitles
{
    Result,
    Chest,
    Trophies,
    Losses,
    Received,
}
