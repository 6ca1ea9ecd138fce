/*
 * Carries the settings for one texture-mask action fired through MapUnityBrushProvider. The
 * constructor fills the type, texture and color, and callers set the remaining public fields
 * directly.
 */
using Map.Utils;
using UnityEngine;

namespace Map.MapEditor
{
    public class TextureMaskActionData
    {
        public TextureMaskActionData(TextureMaskActionType type, Texture2D texture, Color color)
        {
            Type = type;
            Texture = texture;
            Color = color;
        }

        public TextureMaskActionType Type;
        public Color Color;
        public float Threashold;
        public float Ratio;
        public Texture2D Texture;
        public TextureMaskEqualsType EqualsType;
        /// <summary>
        /// Defaults to 1 when a caller leaves it unset.
        /// </summary>
        public float Accuracy = 1;
        public float EqualsPercent;
        public EqualMethod Method;
        public string[] Names;

        public enum EqualMethod
        {
            All,
            ByBrush
        }
    }
}
