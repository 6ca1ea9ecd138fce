/*
 * Clips a line segment to a rectangle. Intersect keeps a segment lying wholly inside the rectangle
 * as it is. Otherwise it tests the segment against the four rectangle edges with Intersects and
 * builds the clipped segment from the crossings found and any endpoint inside. IsOutOfRect
 * compares the edges of two rectangles.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public static class RectEx
    {
        /// <summary>
        /// One list is shared by every Intersect call and cleared at its start, so crossings from
        /// an earlier call never carry over.
        /// </summary>
        private static readonly List<Vector2> _points = new List<Vector2>();

        private static bool Intersects(
            Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, out Vector2 intersection)
        {
            intersection = Vector2.zero;

            var b = a2 - a1;
            var d = b2 - b1;
            var bDotDPerp = b.x * d.y - b.y * d.x;

            // if b dot d == 0, it means the lines are parallel so have infinite intersection points
            if (bDotDPerp == 0)
                return false;

            var c = b1 - a1;
            // t and u are the positions of the crossing along each segment, from 0 to 1. For edge
            // (0,0)-(0,10) and segment (-5,5)-(5,5), bDotDPerp is -100 and both t and u are 0.5,
            // giving (0,5).
            var t = (c.x * d.y - c.y * d.x) / bDotDPerp;
            if (t < 0 || t > 1)
                return false;

            var u = (c.x * b.y - c.y * b.x) / bDotDPerp;
            if (u < 0 || u > 1)
                return false;

            // The point is taken along the first segment, which in Intersect is the rectangle
            // edge.
            intersection = a1 + t * b;

            return true;
        }

        public static bool Intersect(this Rect rect, Vector2 fromV2, Vector2 toV2,
            out Vector2 fromResult, out Vector2 toResult)
        {
            var containsFromV2 = rect.Contains(fromV2);
            var containsToV2 = rect.Contains(toV2);

            if (containsFromV2 && containsToV2)
            {
                fromResult = fromV2;
                toResult = toV2;

                return true;
            }

            _points.Clear();

            var points = _points;
            Vector2 intersection;

            // Edges are tested in the order x side, y side, x + width side, y + height side, and
            // crossings are stored in that order.
            if (Intersects(new Vector2(rect.x, rect.y), new Vector2(rect.x, rect.y + rect.height), fromV2, toV2,
                out intersection))
                points.Add(intersection);

            if (Intersects(new Vector2(rect.x, rect.y), new Vector2(rect.x + rect.width, rect.y), fromV2, toV2,
                out intersection))
                points.Add(intersection);

            if (Intersects(new Vector2(rect.x + rect.width, rect.y),
                new Vector2(rect.x + rect.width, rect.y + rect.height), fromV2, toV2, out intersection))
                points.Add(intersection);

            if (Intersects(new Vector2(rect.x, rect.y + rect.height),
                new Vector2(rect.x + rect.width, rect.y + rect.height), fromV2, toV2, out intersection))
                points.Add(intersection);

            if (points.Count == 2)
            {
                fromResult = points[0];
                toResult = points[1];

                return true;
            }

            // With one crossing, the endpoint that lies inside is kept and the crossing replaces
            // the other end.
            if (points.Count == 1)
            {
                if (containsFromV2)
                {
                    fromResult = fromV2;
                    toResult = points[0];

                    return true;
                }

                fromResult = points[0];
                toResult = toV2;

                return true;
            }

            // With no crossing and not both ends inside, the method returns false with zero
            // vectors.
            fromResult = new Vector2();
            toResult = new Vector2();

            return false;
        }

        public static bool IsOutOfRect(this Rect rect, Rect other)
        {
            if (rect.yMin < other.yMin || rect.yMax > other.yMax || rect.xMin < other.xMin || rect.xMax > other.xMax)
                return false;
            
            return true;
        }
    }
}
