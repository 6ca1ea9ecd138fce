/*
 * Holds one Unity Color as a data item for an infinity scroll list.
 */
using UnityEngine;

public class ColorData : InfinityScrollData
{
    public Color Color;

    public ColorData(Color color)
    {
        Color = color;
    }
}
