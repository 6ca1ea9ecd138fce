/*
 * Converts between world positions and two integer grids: coarse item cells 100 units wide, and
 * detailed cells 10 units wide, ten per item cell on each axis. Both grids are shifted by one
 * 100-unit cell, so world (-100, 0, 100) is grid (0, 0). GetRegions lists the detailed cells
 * inside a viewport whose coarse cell is set in a BitArea. InViewport tests one detailed cell's
 * 10-unit square against a viewport.
 */
using System.Collections.Generic;
using Map.Objects;
using UnityEngine;

namespace Map.Converters
{
    public class MapRayConverter
    {
        public const int ItemSections = 10;
        public const int ItemWidth = 100;
        public const int ItemHeight = 100;

        public readonly int MapXCount = 7;
        public readonly int MapYCount = 22;
        public readonly int MapXCellSize = 100;
        public readonly int MapYCellSize = 100;
        public readonly int Width = 100;
        public readonly int Height = 100;

        public readonly int ViewWidth = 10;
        public readonly int ViewHeight = 10;

        public int XCount
        {
            // Division runs first: 100 / 100 * 7 gives 7, and YCount gives 22 the same way.
            get { return MapXCellSize / Width * MapXCount; }
        }
        public int YCount
        {
            get { return MapYCellSize / Height * MapYCount; }
        }

        public List<Point> GetRegions(BitArea area, RegionF viewport, List<Point> result = null)
        {
            if (result == null)
            {
                result = new List<Point>();
            }

            // The viewport's y is read as world z, and its height extends toward -z. The loops
            // include both corner cells.
            var topLeft = ToDetalizedPoint(new Vector3(viewport.x, 0, viewport.y));
            var downRight = ToDetalizedPoint(new Vector3(viewport.Right, 0, viewport.y - viewport.height));

            for (int i = topLeft.x; i <= downRight.x; i++)
            {
                for (int j = topLeft.y; j <= downRight.y; j++)
                {
                    // The area is indexed by coarse cell, so each detailed index is divided by 10.
                    if (area[i / ItemSections, j / ItemSections])
                    {
                        result.Add(new Point(i, j));
                    }
                }
            }

            return result;
        }

        public bool InViewport(RegionF viewport, Point detalizedPoint)
        {
            // The viewport's y is negated to match the cell region, whose y is -z and grows
            // downward.
            viewport.y = -viewport.y;

            Vector3 world = ToWorldFromDetalizedPoint(detalizedPoint);

            return viewport.IsIntersect(new RegionF
            {
                x = world.x,
                y = -world.z,
                width = ViewWidth,
                height = ViewHeight,
            }, false);
        }

        public Point ToDetalizedPoint(Vector3 position)
        {
            return ToMap(position, ViewWidth, ViewHeight, MapXCellSize, MapYCellSize);
        }

        public Point FromDetalizedPoint(Point detalizedPoint)
        {
            return detalizedPoint / ItemSections;
        }

        public Vector3 ToWorldFromDetalizedPoint(Point detalizedPoint)
        {
            return ToWorld(detalizedPoint, ViewWidth, ViewHeight, MapXCellSize, MapYCellSize);
        }

        public Point ToMap(Vector3 position)
        {
            return ToMap(position, ItemWidth, ItemHeight, MapXCellSize, MapYCellSize);
        }
        public Vector3 ToWorld(Point point)
        {
            return ToWorld(point, ItemWidth, ItemHeight, MapXCellSize, MapYCellSize);
        }

        private Vector3 ToWorld(Point point, int itemWidth, int itemHeight, int xCellSize, int yCellSize)
        {
            // Gives the cell's corner: detailed point (13, 6) maps to (30, 0, 40).
            return new Vector3(point.x * itemWidth - xCellSize, 0, -point.y * itemHeight + yCellSize);
        }

        private Point ToMap(Vector3 position, int itemWidth, int itemHeight, int xCellSize, int yCellSize)
        {
            // World (35, 0, 40) becomes detailed (13, 6) with 10-unit cells and coarse (1, 0) with
            // 100-unit cells.
            return new Point((int)((position.x + xCellSize) / itemWidth),
                (int)(-(position.z - yCellSize) / itemHeight));
        }
    }
}
