/*
 * Integer cell coordinate with value equality: both Equals overloads, == and != compare only x and
 * y, and GetHashCode uses just those two fields, so a Point works as a dictionary or set key.
 * SetTo changes a stored Point in place, while + and / build new ones.
 */
using System;

namespace Map
{
    /// <summary>
    /// Integer grid coordinate used by the map's converters, decor and effect grids. Equality
    /// compares only x and y, so it works as a dictionary key.
    /// </summary>
    [Serializable]
    public struct Point
    {
        public int x;
        public int y;

        public static readonly Point Zero = new Point(0, 0);

        public Point(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Straight-line distance between the two coordinates, in cells.
        /// </summary>
        public static float Distance(Point a, Point b)
        {
            // The int differences are squared in double, so large offsets don't overflow int. For
            // example, (0,0) to (3,4) gives sqrt(9 + 16) = 5.
            var dx = (double)(a.x - b.x);
            var dy = (double)(a.y - b.y);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        public void SetTo(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public bool Equals(int otherX, int otherY)
        {
            return x == otherX && y == otherY;
        }

        public bool Equals(Point other)
        {
            return x == other.x && y == other.y;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is Point && Equals((Point)obj);
        }

        public override int GetHashCode()
        {
            // Equal points always hash the same. For example, (1,2) gives 397 ^ 2 = 399.
            return (x * 397) ^ y;
        }

        public override string ToString()
        {
            return string.Format("({0}:{1})", x, y);
        }

        public static Point operator +(Point a, Point b)
        {
            return new Point(a.x + b.x, a.y + b.y);
        }

        public static Point operator /(Point a, int value)
        {
            // Integer division truncates toward zero, so (-3,5)/2 gives (-1,2), and dividing by
            // zero throws.
            return new Point(a.x / value, a.y / value);
        }

        public static bool operator ==(Point a, Point b)
        {
            return a.x == b.x && a.y == b.y;
        }

        public static bool operator !=(Point a, Point b)
        {
            return a.x != b.x || a.y != b.y;
        }
    }
}
