// Stand-in for UnityEngine.Gizmos, GUI, GUILayout, GUISkin, GUIStyle and Matrix4x4 (Unity 5.5/5.6 engine core).
// Gizmos and the immediate-mode GUI draw nothing here; they keep the values set and answer "not clicked".
using System;

namespace UnityEngine
{
    /// <summary>
    /// A 4x4 transform matrix (identity and scale are what scripts use).
    /// </summary>
    [Serializable]
    public struct Matrix4x4
    {
        public float m00, m01, m02, m03;
        public float m10, m11, m12, m13;
        public float m20, m21, m22, m23;
        public float m30, m31, m32, m33;

        public static Matrix4x4 identity
        {
            get { return Scale(Vector3.one); }
        }

        public static Matrix4x4 Scale(Vector3 vector)
        {
            return new Matrix4x4 { m00 = vector.x, m11 = vector.y, m22 = vector.z, m33 = 1f };
        }
    }

    /// <summary>
    /// Editor scene-view drawing; nothing is drawn.
    /// </summary>
    public sealed class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DrawCube(Vector3 center, Vector3 size)
        {
        }

        public static void DrawWireCube(Vector3 center, Vector3 size)
        {
        }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }
    }

    /// <summary>
    /// A style of immediate-mode GUI elements.
    /// </summary>
    public sealed class GUIStyle
    {
    }

    /// <summary>
    /// The styles of the immediate-mode GUI.
    /// </summary>
    public sealed class GUISkin : ScriptableObject
    {
        private readonly GUIStyle _window = new GUIStyle();

        public GUIStyle window
        {
            get { return _window; }
        }
    }

    /// <summary>
    /// A layout option of GUILayout.
    /// </summary>
    public sealed class GUILayoutOption
    {
    }

    /// <summary>
    /// The immediate-mode GUI: draws nothing.
    /// </summary>
    public class GUI
    {
        private static readonly GUISkin _skin = new GUISkin();

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static GUISkin skin
        {
            get { return _skin; }
        }
    }

    /// <summary>
    /// The immediate-mode GUI with automatic layout: draws nothing, no button is ever clicked.
    /// </summary>
    public class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return false;
        }

        public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options)
        {
        }

        public static void EndVertical()
        {
        }

        public static GUILayoutOption Width(float width)
        {
            return new GUILayoutOption();
        }
    }
}
