/*
 * Maps world positions to 10 by 10 cells on a 7 by 22 map of 100-unit blocks, with cell (0, 0) at
 * world (-100, 0, 100), lists the viewport cells that are set in a BitArea, and exposes ToMap
 * through IWorldToPointConverter.WorldToPoint.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Map.Converters
{
	public class MapTornadoConverter : IWorldToPointConverter
	{
		public const int ItemWidth = 10;
		public const int ItemHeight = 10;
		public readonly int MapXCount = 7;
		public readonly int MapYCount = 22;
		public readonly int MapXCellSize = 100;
		public readonly int MapYCellSize = 100;

		public readonly int Width = ItemWidth;
		public readonly int Height = ItemHeight;

		public int XCount
		{
			get { return (MapXCellSize/Width)*MapXCount; }
		}

		public int YCount
		{
			get { return (MapYCellSize/Height)*MapYCount; }
		}

		public List<Point> GetRegions (Map.Objects.BitArea area, Map.Objects.RegionF viewport, List<Point> result = null)
		{
			if (result == null)
			{
				result = new List<Point> ();
			}
			
			var leftUp = ToMap (new Vector3 (viewport.x, 0, viewport.y));
			var rightDown = ToMap (new Vector3 (viewport.Right, 0, viewport.y - viewport.height));

			for (var i = leftUp.x; i <= rightDown.x; i++)
			{
				for (var j = leftUp.y; j <= rightDown.y; j++)
				{
					// Cells in the viewport rectangle are kept only where the area's bit is true,
					// so a cleared bit drops a cell even when it is on screen.
					if(area[i, j])
						result.Add (new Point (i, j));
				}
			}
			
			return result;
		}

		public bool InViewport (Map.Objects.RegionF viewport, Point point)
		{
			viewport.y = -viewport.y;
			var world = ToWorld (point);
			return viewport.IsIntersect (new Map.Objects.RegionF
			{
				x = world.x,
				y = -world.z,
				width = Width,
				height = Height,
			});
		}

		public Point ToMap (Vector3 position)
		{
			// World (5, 0, -25) gives (105 / 10, 125 / 10), truncated to (10, 12).
			return new Point ((int) ((position.x + MapXCellSize)/Width), (int) (-(position.z - MapYCellSize)/Height));
		}

		public Vector3 ToWorld (Point point)
		{
			return new Vector3 (point.x*Width - MapXCellSize, 0, -point.y*Height + MapYCellSize);
		}

		public Point WorldToPoint(Vector3 world)
		{
			return ToMap(world);
		}
	}
}
