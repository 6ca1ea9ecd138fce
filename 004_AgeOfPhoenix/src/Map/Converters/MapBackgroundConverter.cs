/*
 * Converts between 1-based background tile points and world positions, and tests tiles against a
 * viewport. Tiles are 100 units square and extend along +X and -Z, so point (1, 1) is at the world
 * origin and (3, 2) is at (200, 0, -100).
 */
using Map.View;
using UnityEngine;

namespace Map.Converters
{
    public class MapBackgroundConverter
    {
        private const int Size = 100;

        public Vector3 ToWorld(Point point)
        {
            return new Vector3((point.x - 1) * Size, 0,
                (point.y - 1) * (-Size));
        }

        public int CountFromWorldLine(float from, float to)
        {
            float value = System.Math.Abs(to - from);

            return global::Utils.Math2.CeilToInt(value / Size);
        }

        public Point ToMap(Vector3 position)
        {
            // Casting truncates toward zero, so x = 250, z = -150 gives (2, 1) before the +1, that
            // is, point (3, 2). A position slightly left of X = 0, such as x = -50, still maps to
            // column 1.
            int x = (int) (position.x/Size);
            int y = (int) (-position.z/Size);

            return new Point(x + 1, y + 1);
        }

        public bool InViewport(Point point, WorldViewport viewport)
        {
            var world = ToWorld(point);
            // The tile region uses -z as its y, so it grows downward; the viewport's y is negated
            // to match.
            Objects.RegionF r = new Objects.RegionF(world.x, -world.z, Size, Size);

            var viewportRegion = viewport.Region;
            viewportRegion.y = -viewportRegion.y;

            return viewportRegion.IsIntersect(r, true);
        }
    }
}
