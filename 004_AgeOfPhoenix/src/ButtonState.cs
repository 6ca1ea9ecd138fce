/*
 * Sprites and text colour for one button state; the text colour defaults to opaque (248, 240,
 * 218).
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonState
{
     public Sprite Background;
     public Sprite BackgroundDecor;
     public Color TextColor = new Color(248f / 255f, 240f / 255f, 218f / 255f, 1f);
}
