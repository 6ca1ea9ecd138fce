/*
 * Maps world positions on the x/z plane to grid cells 20 units wide and 30 deep, and back, with
 * cell y growing as world z falls; GetRegions lists the cells under a viewport and InViewport
 * tests a cell's rectangle against one.
 */
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Map.Converters
{
	public class MapSkyConverter
	{
		public readonly int Width = 20;
		public readonly int Height = 30;

		public MapSkyConverter ()
		{
		}


		public List<Point> GetRegions (Map.Objects.RegionF viewport, List<Point> result = null)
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
			// The int cast truncates toward zero, so (45, 0, -70) gives (2, 2) while x = -5 still
			// falls in cell 0.
			return new Point ((int) (position.x / Width), (int) (-position.z / Height));
		}

		public Vector3 ToWorld (Point point)
		{
			return new Vector3 (point.x * Width, 0, -point.y * Height);
		}
	}
}
