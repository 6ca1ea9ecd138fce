/*
 * Carries the inputs for a texture-mask cell selection (texture, color, thresholds, world size and
 * converter) plus a Result array for the collected points.
 */
using Map.Converters;
using UnityEngine;

namespace Map.MapEditor
{
    public class CollectByTextureMaskEvent
    {
        public IWorldToPointConverter Converter;
        public TextureMaskActionType Type;
        public Color Color;
        public float Threashold;
        public float Ratio;
        public Texture2D Texture;
        public TextureMaskEqualsType EqualsType;
        public float EqualsPercent;
        public float Accuracy = 1f;
        public Point[] Result;
        public float UnityWorldWidth;
        public float UnityWorldHeight;
        public bool ShowProgress;
    }
}
