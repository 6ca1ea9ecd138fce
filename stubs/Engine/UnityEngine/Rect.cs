// Stand-in for UnityEngine.Rect (Unity 5.5/5.6 engine core): a 2D rectangle with real maths.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A 2D rectangle given by x, y, width and height.
    /// </summary>
    [Serializable]
    public struct Rect : IEquatable<Rect>
    {
        private float _x;
        private float _y;
        private float _width;
        private float _height;

        public Rect(float x, float y, float width, float height)
        {
            _x = x;
            _y = y;
            _width = width;
            _height = height;
        }

        public float x { get { return _x; } }
        public float y { get { return _y; } }
        public float width { get { return _width; } }
        public float height { get { return _height; } }

        public Vector2 size
        {
            get { return new Vector2(_width, _height); }
        }

        /// <summary>
        /// With a negative width or height these Min and Max getters swap the edges, so Contains
        /// also accepts points inside such a rect; Unity's xMin is always x and its xMax x + width,
        /// so there Contains(Vector2) finds no point in a negative-size rect.
        /// </summary>
        public float xMin
        {
            get { return Math.Min(_x, _x + _width); }
        }

        public float yMin
        {
            get { return Math.Min(_y, _y + _height); }
        }

        public float xMax
        {
            get { return Math.Max(_x, _x + _width); }
        }

        public float yMax
        {
            get { return Math.Max(_y, _y + _height); }
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        public bool Equals(Rect other)
        {
            return _x == other._x && _y == other._y && _width == other._width && _height == other._height;
        }

        public override bool Equals(object other)
        {
            return other is Rect && Equals((Rect)other);
        }

        public override int GetHashCode()
        {
            return _x.GetHashCode() ^ (_width.GetHashCode() << 2) ^ (_y.GetHashCode() >> 2) ^ (_height.GetHashCode() >> 1);
        }

        public override string ToString()
        {
            return string.Format("(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", _x, _y, _width, _height);
        }
    }
}
