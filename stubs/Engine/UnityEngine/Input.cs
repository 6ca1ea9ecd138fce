// Stand-in for UnityEngine.Input, KeyCode and Touch (Unity 5.5/5.6 engine core): no input device is read, so no key
// or button is ever down and no touch is present.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Keyboard and mouse keys (the ones scripts ask for, with the engine's values).
    /// </summary>
    public enum KeyCode
    {
        None = 0,
        Return = 13,
        Escape = 27,
        Space = 32,
        KeypadEnter = 271,
        LeftShift = 304,
        LeftControl = 306
    }

    /// <summary>
    /// A finger on the screen.
    /// </summary>
    public struct Touch
    {
        public Vector2 position { get; set; }
        public int fingerId { get; set; }
    }

    /// <summary>
    /// Input state: nothing pressed, the mouse at the origin, no touches.
    /// </summary>
    public sealed class Input
    {
        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static Vector3 acceleration
        {
            get { return Vector3.zero; }
        }

        public static bool multiTouchEnabled { get; set; } = true;

        public static int touchCount
        {
            get { return 0; }
        }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }

        public static bool GetKey(KeyCode key)
        {
            return false;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return false;
        }

        public static bool GetMouseButton(int button)
        {
            return false;
        }
    }
}
