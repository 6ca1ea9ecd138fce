/*
 * Converts between world positions and a staggered cell grid. Columns are half a cell apart on X,
 * rows a full cell apart on -Z, and odd columns sit half a cell lower. It also applies neighbour
 * offsets, converts whole viewports, and computes path endpoints pulled toward each other. _scale
 * is the cell size in world units.
 */
using System;
using System.Collections.Generic;
using Map.Utils;
using Map.View;
using Map.Objects;
using UnityEngine;
using Math = System.Math;

namespace Map.Converters
{
    public class MapConverter : IWorldToPointConverter
    {
        private readonly float _scale;

        public MapConverter(float mapCellSize)
        {
            _scale = mapCellSize;
        }

        /// <summary>
        /// Square root of 2. In the conversions below it cancels out: sqrt((x·√2)² − x²) is just x
        /// for x ≥ 0.
        /// </summary>
        private static readonly double Sqr = Math.Sqrt(2);

        /// <summary>
        /// Fraction of a cell by which each path endpoint is pulled toward the other end.
        /// </summary>
        private static readonly double Offset = 0.3;

        public static Point GetPosition(Point position, Point offset)
        {
            Point ret = position + offset;

            // Offsets are written for an even source column; moving from an odd column into an
            // even one adds a row, so (3,5)+(1,0) gives (4,6), while (2,5)+(1,0) gives (3,5).
            if (position.x % 2 != 0 && ret.x % 2 == 0)
            {
                ret.y += 1;
            }

            return ret;
        }
        public static List<Point> GetPositions(Point position, Point[] offsets, List<Point> result = null, bool includeRoot = true)
        {
            if (result == null)
            {
                result = new List<Point>(offsets.Length);
            }

            // The root always ends up in the result: as the (0,0) offset if one is present,
            // otherwise appended last. A passed-in list is appended to, not cleared.
            bool foundRoot = false;
            foreach (var offset in offsets)
            {
                if(offset.Equals(0,0))
                { 
                    foundRoot = true;
                }
                result.Add(GetPosition(position, offset));
            }

            if(!foundRoot)
            {
                result.Add(position);
            }
            return result;

        }

        public float CellSize
        {
            get { return _scale; }
        }

        public MapViewport WorldToMap(WorldViewport worldViewport)
        {
            var result = new MapViewport();

            MapPoint topLeft = WorldToMap(worldViewport.TopLeft);
            MapPoint topRight = WorldToMap(worldViewport.TopRight);
            MapPoint bottomLeft = WorldToMap(worldViewport.BottomLeft);

            // Width and height are counted in cells between the viewport's corner cells.
            result.X = topLeft.x;
            result.Y = topLeft.y;
            result.Width = topRight.x - topLeft.x;
            result.Height = bottomLeft.y - topLeft.y;

            return result;
        }

        public MapPoint WorldToMap(Vector3 world)
        {
            MapPoint result;
            WorldToMap(world, out result);

            return result;
        }

        public Point WorldToPoint(Vector3 world)
        {
            return WorldToMap(world);
        }

        public MapPoint WorldToMapDiagonal(Vector3 world)
        {
            // Absolute values mirror the position into one quadrant. The result is (floor(x + y),
            // floor(y − x)), so world (1, 0, -3) at scale 1 gives (4, 2).
            float x = world.x / _scale;
            float y = -world.z / _scale;

            if (x < 0)
                x = -x;

            if (y < 0)
                y = -y;

            double qx = x * Sqr * (x * Sqr);
            double qy = y * Sqr * (y * Sqr);

            double _i = y - Math.Sqrt(qx - (x * x));
            double _j = Math.Sqrt(qy - (y * y)) + x;

            if (_i < 0)
                _i = -Math.Ceiling((_i < 0) ? -_i : _i);

            if (_j < 0)
                _j = -Math.Ceiling((_j < 0) ? -_j : _j);

            int j = (int)_j;
            int i = (int)_i;


            return new MapPoint() { x = j, y = i };
        }

        public bool WorldToMap(DVector3 world, out MapPoint result)
        {
            // Shifting the input by 10000 cells keeps it positive near the origin. Only points
            // more than 5000 cells left of or above it reach the clamps at 0.
            int shift = 10000;
            world.x += shift * _scale / 2.0;
            world.z -= shift * _scale / 2.0;

            double x = world.x / _scale;
            double y = -world.z / _scale;

            if (x < 0)
                x = 0;

            if (y < 0)
                y = 0;

            double qx = x * Sqr;
            double qy = y * Sqr;

            // With the square roots cancelling, _i is y − x and _j is y + x, diamond coordinates
            // rotated 45°. The negative branches below round toward minus infinity, so both become
            // floors.
            double _i = y - Math.Sqrt((qx * qx) - (x * x));
            double _j = Math.Sqrt((qy * qy) - (y * y)) + x;

            if (_i < 0)
                _i = -Math.Ceiling((_i < 0) ? -_i : _i);

            if (_j < 0)
                _j = -Math.Ceiling((_j < 0) ? -_j : _j);

            int j = (int)_j;
            int i = (int)_i;

            result = new MapPoint();
            // Traced at scale 1: world (0, 0, -0.5) shifts to x = 5000, y = 5000.5, giving i = 0
            // and j = 10000. That makes result.x = 10000 and result.y = 5000, which becomes cell
            // (0, 0) after the shift is removed, the inverse of MapToWorld((0, 0)).
            result.x = j - i;
            result.y = (int)(result.x / 2f) + i;

            result.x -= shift;
            result.y -= shift / 2;

            // False when the cell falls left of or above the grid origin; the out value is still
            // filled in.
            return result.x >= 0 && result.y >= 0;
        }

        public DVector3 MapToWorld(MapPoint cell)
        {
            double half = _scale / 2.0;
            // Cell (3, 1) at scale 2 gives x = 3 and z = 1 + 2 + 1 = 4, that is, (3, 0, -4).
            double x = cell.x * half;
            double z = half + cell.y * (half * 2);
            if (cell.x % 2 != 0)
            {
                z += half;
            }

            return new DVector3(x, 0, -z);
        }

        public MapPathDirection MapToWorldPath(MapPoint @from, MapPoint to, bool offset = true)
        {
            DVector3 posFrom = MapToWorld(@from);
            DVector3 posTo = MapToWorld(to);

            if (offset)
            {
                // Each endpoint is pushed along the direction to the other one. Cells (0,0) and
                // (2,0) at scale 10 lie at (0,0,-5) and (10,0,-5) and become (3,0,-5) and
                // (7,0,-5).
                double angleR = Angle(posFrom, posTo);
                double angleR2 = Angle(posTo, posFrom);

                DVector3 offsetVec = PolarRad(_scale * Offset, angleR);
                DVector3 offsetVec2 = PolarRad(_scale * Offset, angleR2);

                DVector3 fromPoint = posFrom + offsetVec;
                DVector3 toPoint = posTo + offsetVec2;

                return new MapPathDirection()
                {
                    From = fromPoint,
                    To = toPoint,
                };
            }

            return new MapPathDirection()
            {
                From = posFrom,
                To = posTo,
            };
        }

        public static DVector3 PolarRad(double len, double angleRad)
        {
            return new DVector3 { x = len * Math.Cos(angleRad), z = len * Math.Sin(angleRad) };
        }

        public static double Angle(DVector3 from, DVector3 to)
        {
            return Math.Atan2(to.z - from.z, to.x - from.x);
        }

        public MapWorldViewport MapToWorld(MapViewport worldViewport)
        {
            var result = new MapWorldViewport();

            var topLeft = MapToWorld(new MapPoint(worldViewport.X, worldViewport.Y)).ToVector3();
            var bottomRight = MapToWorld(new MapPoint(worldViewport.X + worldViewport.Width, worldViewport.Y + worldViewport.Height)).ToVector3();

            // Y, width and height use -z, so they grow downward like the cell rows.
            result.X = topLeft.x;
            result.Y = -topLeft.z;
            result.Width = bottomRight.x - topLeft.x;
            result.Height = -bottomRight.z - -topLeft.z;

            return result;
        }
    }
}
