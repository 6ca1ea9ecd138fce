/*
 * Integer map coordinate stored as a value type. It compares equal to another MapPoint, to a raw x
 * and y pair, or to a KingdomLocation. It converts implicitly to and from Point and from
 * KingdomLocation, and can format itself as a location tag.
 */
using MelteLio.StrategyX.Common.Api;
using Map.Objects;
using UnityEngine;

namespace Map.Utils
{
    public struct MapPoint
    {
        public int x;
        public int y;

        public MapPoint(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// True when either coordinate is below zero; for example (3,-1) is negative, while (0,0)
        /// is not.
        /// </summary>
        public bool IsNegative
        {
            get { return x < 0 || y < 0; }
        }

        public override string ToString()
        {
            return string.Format("({0}:{1})", x, y);
        }

        public bool Equals(int otherX, int otherY)
        {
            return x == otherX && y == otherY;
        }

        public bool Equals(MapPoint other)
        {
            return x == other.x && y == other.y;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is MapPoint && Equals((MapPoint)obj);
        }

        public override int GetHashCode()
        {
            // Worked example: (1,2) hashes to 397 XOR 2, which is 399. In the default unchecked
            // context, large x values wrap around instead of throwing.
            return (x*397) ^ y;
        }

        /// <summary>
        /// For example, x 3 and y 4 give "&lt;loc K=… X=3 Y=4/&gt;", with K filled in from
        /// kingdomId's own ToString.
        /// </summary>
        public string ToTagString(KingdomId kingdomId)
        {
            return string.Format("<loc K={0} X={1} Y={2}/>",
                kingdomId, x, y);
        }

        public static implicit operator MapPoint(Point point)
        {
            return new MapPoint { x = point.x, y = point.y };
        }

        /// <summary>
        /// The location's X and Y are read without a null check.
        /// </summary>
        public static implicit operator MapPoint(KingdomLocation point)
        {
            return new MapPoint { x = point.X, y = point.Y };
        }

        public static implicit operator Point(MapPoint pointF)
        {
            return new Point(pointF.x, pointF.y);
        }

        /// <summary>
        /// A null location never equals a point. The matching != is the exact negation, so it
        /// returns true for null.
        /// </summary>
        public static bool operator ==(KingdomLocation location, MapPoint point)
        {
            return location != null && point.x == location.X && point.y == location.Y;
        }

        public static bool operator !=(KingdomLocation location, MapPoint point)
        {
            return location == null || point.x != location.X || point.y != location.Y;
        }

        public static bool operator ==(MapPoint point, KingdomLocation location)
        {
            return location != null && point.x == location.X && point.y == location.Y;
        }

        public static bool operator !=(MapPoint point, KingdomLocation location)
        {
            return location == null || point.x != location.X || point.y != location.Y;
        }

        /// <summary>
        /// Equality compares both coordinates, which agrees with Equals and GetHashCode.
        /// </summary>
        public static bool operator ==(MapPoint point, MapPoint right)
        {
            return point.x == right.x && point.y == right.y;
        }

        public static bool operator !=(MapPoint point, MapPoint right)
        {
            return point.x != right.x || point.y != right.y;
        }
    }
}
