/// <summary>
/// What a building row's button does: build on an empty cell or upgrade the building there.
/// </summary>
public enum ButtonType
{
    Empty,
    Upgrade,
}
