using UnityEngine;

/// <summary>
/// Scroll-list data carrying a sprite, optionally drawn over a back sprite tinted with a colour.
/// </summary>
public class SpriteData : InfinityScrollData
{
    public AsyncSprite Sprite;
    public AsyncSprite BackSprite;
    public Color Color;

    public SpriteData(AsyncSprite sprite) : this(sprite, null, Color.white)
    {
    }

    public SpriteData(AsyncSprite sprite, AsyncSprite backSprite, Color color)
    {
        Sprite = sprite;
        BackSprite = backSprite;
        Color = color;
    }
}
