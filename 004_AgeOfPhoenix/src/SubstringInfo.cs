using UnityEngine;

/// <summary>
/// A piece of a text that was replaced by a clickable link: where it stands, what it said, and the object a click
/// passes on.
/// </summary>
public class SubstringInfo
{
    public SubstringType substringType;
    public Color color;
    public int index;
    public int ContentLength;
    public string original;
    public object substringObject;
}

/// <summary>
/// What a clickable piece of text stands for.
/// </summary>
public enum SubstringType
{
    Location,
}
