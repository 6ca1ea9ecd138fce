// Stand-in for UnityEngine.RectOffset (Unity 5.5/5.6 engine core): edge offsets, as layout padding.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Offsets of the four edges of a rectangle.
    /// </summary>
    [Serializable]
    public class RectOffset
    {
        public RectOffset()
        {
        }

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }

        public int vertical
        {
            get { return top + bottom; }
        }
    }
}
