/// <summary>
/// What a marked part of a text stands for.
/// </summary>
public enum SubstringType
{
    Location,
}
