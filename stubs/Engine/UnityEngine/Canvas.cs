// Stand-in for the engine's UI core (Unity 5.5/5.6 UIModule/TextRenderingModule): Canvas, CanvasGroup,
// CanvasRenderer, ICanvasRaycastFilter, RectTransformUtility, UIVertex and the text layout types. Nothing is drawn;
// Canvas and CanvasGroup keep their settings, RectTransformUtility computes the point conversions.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// How a canvas is placed.
    /// </summary>
    public enum RenderMode
    {
        ScreenSpaceOverlay = 0,
        ScreenSpaceCamera = 1,
        WorldSpace = 2
    }

    /// <summary>
    /// The root of a UI tree; keeps its render settings.
    /// </summary>
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }

        public Camera worldCamera { get; set; }

        public float planeDistance { get; set; } = 100f;

        public float scaleFactor { get; set; } = 1f;

        public bool overrideSorting { get; set; }

        public string sortingLayerName { get; set; } = "Default";

        public int sortingOrder { get; set; }

        /// <summary>
        /// Brings every canvas's layout up to date; there is no layout pass here.
        /// </summary>
        public static void ForceUpdateCanvases()
        {
        }
    }

    /// <summary>
    /// Alpha and interactability for a UI subtree.
    /// </summary>
    public sealed class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;

        public bool interactable { get; set; } = true;
    }

    /// <summary>
    /// Hands a UI element's mesh to the canvas; nothing is drawn here.
    /// </summary>
    public sealed class CanvasRenderer : Component
    {
    }

    /// <summary>
    /// An element that decides whether a screen point hits it.
    /// </summary>
    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    /// <summary>
    /// Point conversions between the screen and RectTransforms.
    /// </summary>
    public sealed class RectTransformUtility
    {
        /// <summary>
        /// The point in the rect's local space under a screen point; false when the rect's plane is missed.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world))
            {
                return false;
            }
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local) && rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

        /// <summary>
        /// Snaps a point to pixels; with no pixel-perfect drawing the point stays as it is.
        /// </summary>
        public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas)
        {
            return point;
        }

        private static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = screenPoint;
            if (cam == null)
            {
                return true;
            }
            Ray ray = cam.ScreenPointToRay(screenPoint);
            Vector3 normal = rect.rotation * Vector3.back;
            float denominator = Vector3.Dot(ray.direction, normal);
            if (Math.Abs(denominator) < 1E-06f)
            {
                return false;
            }
            float distance = Vector3.Dot(rect.position - ray.origin, normal) / denominator;
            worldPoint = ray.GetPoint(distance);
            return true;
        }
    }

    /// <summary>
    /// A vertex of a UI mesh.
    /// </summary>
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }

    /// <summary>
    /// Where a character of laid-out text sits.
    /// </summary>
    public struct UICharInfo
    {
        public Vector2 cursorPos;
    }

    /// <summary>
    /// A line of laid-out text.
    /// </summary>
    public struct UILineInfo
    {
        public int height;
    }

    /// <summary>
    /// What a text layout is made for: size, spacing and the box it fills.
    /// </summary>
    public struct TextGenerationSettings
    {
        public int fontSize;
        public float lineSpacing;
        public float scaleFactor;
        public Vector2 generationExtents;
        public Vector2 pivot;
        public bool richText;
    }

    /// <summary>
    /// Lays out text with no font: each character is half the font size wide and a line is the font size times the line
    /// spacing high; lines break at newlines and where the box's width is full.
    /// </summary>
    public sealed class TextGenerator
    {
        private readonly List<UIVertex> _verts = new List<UIVertex>();
        private readonly List<UICharInfo> _characters = new List<UICharInfo>();
        private readonly List<UILineInfo> _lines = new List<UILineInfo>();

        public IList<UIVertex> verts
        {
            get { return _verts; }
        }

        public int characterCount
        {
            get { return _characters.Count; }
        }

        public int lineCount
        {
            get { return _lines.Count; }
        }

        public UICharInfo[] GetCharactersArray()
        {
            return _characters.ToArray();
        }

        public UILineInfo[] GetLinesArray()
        {
            return _lines.ToArray();
        }

        public bool Populate(string str, TextGenerationSettings settings)
        {
            _verts.Clear();
            _characters.Clear();
            _lines.Clear();
            str = str ?? string.Empty;
            float scale = settings.scaleFactor > 0f ? settings.scaleFactor : 1f;
            float charWidth = Math.Max(1, settings.fontSize) * 0.5f * scale;
            int lineHeight = (int)Math.Round(Math.Max(1, settings.fontSize) * (settings.lineSpacing > 0f ? settings.lineSpacing : 1f) * scale);
            float width = settings.generationExtents.x * scale;
            float left = -settings.pivot.x * width;
            float top = (1f - settings.pivot.y) * settings.generationExtents.y * scale;
            float x = left;
            float y = top;
            _lines.Add(new UILineInfo { height = lineHeight });
            for (int i = 0; i <= str.Length; i++)
            {
                bool newline = i < str.Length && str[i] == '\n';
                if (i < str.Length && !newline && width > 0f && x + charWidth > left + width && x > left)
                {
                    x = left;
                    y -= lineHeight;
                    _lines.Add(new UILineInfo { height = lineHeight });
                }
                _characters.Add(new UICharInfo { cursorPos = new Vector2(x, y) });
                float w = i < str.Length && !newline ? charWidth : 0f;
                _verts.Add(new UIVertex { position = new Vector3(x, y, 0f) });
                _verts.Add(new UIVertex { position = new Vector3(x + w, y, 0f) });
                _verts.Add(new UIVertex { position = new Vector3(x + w, y - lineHeight, 0f) });
                _verts.Add(new UIVertex { position = new Vector3(x, y - lineHeight, 0f) });
                if (newline)
                {
                    x = left;
                    y -= lineHeight;
                    _lines.Add(new UILineInfo { height = lineHeight });
                }
                else
                {
                    x += w;
                }
            }
            return true;
        }
    }
}
