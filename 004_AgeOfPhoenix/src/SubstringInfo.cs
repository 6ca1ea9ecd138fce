using UnityEngine;

/// <summary>
/// A clickable part of a text: where it is in the shown string, what it replaced and the object a
/// click on it hands on.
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
