// Stand-in for UnityEngine.Rect (Unity 5.5/5.6 engine core): a 2D rectangle with real maths.
using System;

namespace UnityEngine
{
    /// <summary>A 2D rectangle given by x, y, width and height.</summary>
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

        public float x { get { return _x; } set { _x = value; } }
        public float y { get { return _y; } set { _y = value; } }
        public float width { get { return _width; } set { _width = value; } }
        public float height { get { return _height; } set { _height = value; } }

        public Vector2 size
        {
            get { return new Vector2(_width, _height); }
            set { _width = value.x; _height = value.y; }
        }

        public float xMin
        {
            get { return Math.Min(_x, _x + _width); }
            set
            {
                float oldMax = xMax;
                _x = value;
                _width = oldMax - _x;
            }
        }

        public float yMin
        {
            get { return Math.Min(_y, _y + _height); }
            set
            {
                float oldMax = yMax;
                _y = value;
                _height = oldMax - _y;
            }
        }

        public float xMax
        {
            get { return Math.Max(_x, _x + _width); }
            set { _width = value - _x; }
        }

        public float yMax
        {
            get { return Math.Max(_y, _y + _height); }
            set { _height = value - _y; }
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        public bool Contains(Vector3 point)
        {
            return Contains(new Vector2(point.x, point.y));
        }

        public static bool operator ==(Rect lhs, Rect rhs)
        {
            return lhs._x == rhs._x && lhs._y == rhs._y && lhs._width == rhs._width && lhs._height == rhs._height;
        }

        public static bool operator !=(Rect lhs, Rect rhs)
        {
            return !(lhs == rhs);
        }

        public bool Equals(Rect other)
        {
            return this == other;
        }

        public override bool Equals(object other)
        {
            return other is Rect && this == (Rect)other;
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
