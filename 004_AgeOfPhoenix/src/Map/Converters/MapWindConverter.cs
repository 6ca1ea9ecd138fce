/*
 * Maps world positions to 20 by 30 cells over a 7 by 22 map of 100-unit blocks, with cell (0, 0)
 * at world (-100, 0, 100), and lists the viewport cells that are set in a BitArea.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Map.Converters
{
	public class MapWindConverter
	{
		public const int ItemWidth = 20;
		public const int ItemHeight = 30;
		public readonly int MapXCount = 7;
		public readonly int MapYCount = 22;
		public readonly int MapXCellSize = 100;
		public readonly int MapYCellSize = 100;

		public readonly int Width = ItemWidth;
		public readonly int Height = ItemHeight;

		public int XCount
		{
			// The float division keeps fractional cells per block before multiplying: 100 / 20 * 7
			// = 35 here, and YCount gives 100 / 30 * 22 ≈ 73.3, cut to 73, where integer division
			// first would give 3 * 22 = 66.
			get { return (int) ((float) MapXCellSize/Width*MapXCount); }
		}

		public int YCount
		{
			get { return (int) ((float) MapYCellSize/Height*MapYCount); }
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
			// World (0, 0, 0) gives (100 / 20, 100 / 30), truncated to (5, 3).
			return new Point ((int) ((position.x + MapXCellSize)/Width), (int) (-(position.z - MapYCellSize)/Height));
		}

		public Vector3 ToWorld (Point point)
		{
			return new Vector3 (point.x*Width - MapXCellSize, 0, -point.y*Height + MapYCellSize);
		}
	}
}
