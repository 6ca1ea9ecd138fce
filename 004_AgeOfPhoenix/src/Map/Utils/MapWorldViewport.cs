/*
 * Describes an axis-aligned rectangle in map world space, with its top-left corner at (X, Y) and
 * growing by Width and Height. It answers point containment and clips line segments to its bounds.
 * Intersect first checks whether each endpoint lies inside, then tests the segment against the
 * four edges using the private segment-intersection helper. It gathers the crossings in one static
 * list that is cleared at the start of every call. Expand and Offset change the fields of the
 * value they are called on and return a copy of it, so callers can chain them or assign the
 * result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Map.Utils
{
    public struct MapWorldViewport : IEquatable<MapViewport>
    {
        /// <summary>
        /// The leftmost X-coordinate of the rectangle
        /// </summary>
        public float X;

        /// <summary>
        /// The topmost Y-coordinate of the rectangle
        /// </summary>
        public float Y;

        /// <summary>
        /// The width of the rectangle
        /// </summary>
        public float Width;

        /// <summary>
        /// The height of the rectangle
        /// </summary>
        public float Height;

        public float Left { get { return X; } }

        public float Right { get { return X + Width; } }

        public float Top { get { return Y; } }

        public float Bottom { get { return Y + Height; } }

        public PointF Center { get { return new PointF(X + (Width / 2f), Y + (Height / 2f)); } }

        /// <summary>
        /// True only when all four fields are zero within float.Epsilon.
        /// </summary>
        public bool IsEmpty
        {
            get { return Math.Abs(X) < float.Epsilon && Math.Abs(Y) < float.Epsilon && 
                    Math.Abs(Width) < float.Epsilon && Math.Abs(Height) < float.Epsilon; }
        }

        /// <summary>
        /// Segment-segment test in parametric form: a point is a1 + u*b on the first segment and b1
        /// + v*d on the second, and both parameters must lie in [0, 1].
        /// </summary>
        private static bool Intersects(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, out Vector2 intersection)
        {
            intersection = Vector2.zero;

            var b = a2 - a1;
            var d = b2 - b1;

            // ad is the 2D cross product of the two direction vectors, and a value near zero means
            // they are parallel or collinear.
            var ad = b.x * d.y - b.y * d.x;
            if (Math.Abs(ad) < float.Epsilon)
            {
                return false;   // lines are parallel
            }

            var c = b1 - a1;

            // Solves for u and v with cross products (Cramer's rule). The sign of each numerator
            // and of ad decides whether the parameter falls inside its segment.
            var u = (c.x * d.y - c.y * d.x) / ad;
            if (u < 0 || u > 1)
            {
                return false;   // out of AB segment
            }

            var v = (c.x * b.y - c.y * b.x) / ad;
            if (v < 0 || v > 1)
            {
                return false;   // out of CD segment
            }

            intersection = (a1 + u * b);

            return true;
        }

        /// <summary>
        /// Shared by every call to Intersect to avoid allocating; its contents are only meaningful
        /// until the next call.
        /// </summary>
        static readonly List<Vector2> _points = new List<Vector2>();

        /// <summary>
        /// Clips the segment to the viewport. For example, with viewport (0,0,10,10) and line
        /// (5,5)-(15,5), only From is inside, the right edge gives (10,5), and the result is
        /// (5,5)-(10,5).
        /// </summary>
        public static bool Intersect(MapWorldViewport worldViewport, MapWorldLine line, out MapWorldLine result)
        {
            result = new MapWorldLine();
            var fromContains = worldViewport.Contains(line.From);
            var toContains = worldViewport.Contains(line.To);

            // Both endpoints inside means the whole segment is kept unchanged.
            if (fromContains && toContains)
            {
                result.From = line.From;
                result.To = line.To;

                return true;
            }

            _points.Clear();

            Vector2 intersection;

            var from = line.From;
            var to = line.To;

            // Edges are tested in this order: left, top, right, bottom, so with two crossings From
            // is the one found first in that order, not necessarily the one nearer line.From.
            if (Intersects(new Vector2(worldViewport.X, worldViewport.Y),
                new Vector2(worldViewport.X, worldViewport.Y + worldViewport.Height), from, to, out intersection))
            {
                _points.Add(intersection);
            }
            if (Intersects(new Vector2(worldViewport.X, worldViewport.Y),
                new Vector2(worldViewport.X + worldViewport.Width, worldViewport.Y), from, to, out intersection))
            {
                _points.Add(intersection);
            }
            if (Intersects(new Vector2(worldViewport.X + worldViewport.Width, worldViewport.Y),
                new Vector2(worldViewport.X + worldViewport.Width, worldViewport.Y + worldViewport.Height), from, to, out intersection))
            {
                _points.Add(intersection);
            }
            if (Intersects(new Vector2(worldViewport.X, worldViewport.Y + worldViewport.Height),
                new Vector2(worldViewport.X + worldViewport.Width, worldViewport.Y + worldViewport.Height), from, to, out intersection))
            {
                _points.Add(intersection);
            }

            // Two crossings and neither endpoint inside: the segment passes through the viewport
            // from edge to edge.
            if (_points.Count == 2)
            {
                result.From = _points[0];
                result.To = _points[1];

                return true;
            }

            // One crossing: keep the part between the inside endpoint and the crossing.
            if (_points.Count == 1)
            {
                if (fromContains)
                {
                    result.From = from;
                    result.To = _points[0];
                    return true;
                }

                result.From = _points[0];
                result.To = to;

                return true;
            }

            // No crossings and the endpoints not both inside: the segment misses the viewport, and
            // result stays default.
            return false;
        }

        public MapWorldViewport Expand(int value)
        {
            X -= value;
            Y -= value;
            Width += value;
            Height += value;
            return this;
        }

        /// <summary>
        /// Grows by value on every side, then clamps the result to [0, maxSize]. For example, X=2,
        /// W=10, value=5 and maxSize.Width=100 give X=-3, W=20, then X=0, W=min(20, 100)=20.
        /// </summary>
        public MapWorldViewport Expand(int value, MapSize maxSize)
        {
            X -= value;
            Y -= value;
            Width += value * 2;
            Height += value * 2;

            X = Math.Max(0, X);
            Y = Math.Max(0, Y);
            Width = Math.Min(Width, maxSize.Width - X);
            Height = Math.Min(Height, maxSize.Height - Y);

            return this;
        }

        /// <summary>
        /// Half-open test: points on the left and top edges count as inside, points on the right
        /// and bottom edges do not.
        /// </summary>
        public bool Contains(Vector2 point)
        {
            return point.x >= X &&
                point.x < X + Width &&
                point.y >= Y &&
                point.y < Y + Height;
        }

        public MapWorldViewport Offset(int x, int y, int width, int height)
        {
            X += x;
            Y += y;
            Width += width;
            Height += height;

            return this;
        }

        /// <summary>
        /// float.Epsilon is the smallest positive float, so this tolerance accepts only differences
        /// below it, which in practice is exact equality.
        /// </summary>
        public bool Equals(MapViewport other)
        {
            return Math.Abs(X - other.X) < float.Epsilon && Math.Abs(Y - other.Y) < float.Epsilon &&
                Math.Abs(Width - other.Width) < float.Epsilon && Math.Abs(Height - other.Height) < float.Epsilon;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (obj is MapWorldViewport)
            {
                var o = (MapWorldViewport)obj;
                return Math.Abs(X - o.X) < float.Epsilon && Math.Abs(Y - o.Y) < float.Epsilon &&
                    Math.Abs(Width - o.Width) < float.Epsilon && Math.Abs(Height - o.Height) < float.Epsilon;
            }
            return obj is MapViewport && Equals((MapViewport)obj);
        }

        /// <summary>
        /// Truncates each field to int and mixes with 397, so values differing only in their
        /// fractions share a hash, which stays consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                float hashCode = X;
                hashCode = (int)(hashCode * 397) ^ (int)Y;
                hashCode = (int)(hashCode * 397) ^ (int)Width;
                hashCode = (int)(hashCode * 397) ^ (int)Height;
                return (int)hashCode;
            }
        }
    }
}
