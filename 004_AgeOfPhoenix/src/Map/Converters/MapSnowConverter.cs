/*
 * Maps world positions to 10 by 10 cells on a map of 7 by 22 blocks of 100 units, shifted so world
 * (-100, 0, 100) is cell (0, 0), and lists only the viewport cells whose bit is set in a BitArea.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Map.Converters
{
	public class MapSnowConverter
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
			// (100 / 10) * 7 = 70 cells across; YCount gives (100 / 10) * 22 = 220 cells down.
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
			// Adding MapXCellSize and subtracting MapYCellSize before dividing moves the origin:
			// world (0, 0, 0) gives (10, 10), and ToWorld turns (10, 10) back into (0, 0, 0).
			return new Point ((int) ((position.x + MapXCellSize)/Width), (int) (-(position.z - MapYCellSize)/Height));
		}

		public Vector3 ToWorld (Point point)
		{
			return new Vector3 (point.x*Width - MapXCellSize, 0, -point.y*Height + MapYCellSize);
		}
	}
}
