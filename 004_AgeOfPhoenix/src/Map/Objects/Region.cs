/*
 * Integer rectangle value type with a half-open extent: Right and Bottom sit one past the last
 * covered column and row, while MaxX and MaxY name the last covered ones. It supplies containment,
 * overlap, union and intersection. UnionWith and SetTo change the struct in place, so calling them
 * on a copy leaves the original untouched.
 */
using System;
using System.Runtime.InteropServices;

namespace Map.Objects
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Region
	{
		public int x;
		public int y;
		public int width;
		public int height;

		public Region(int x, int y, int width, int height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public int Right
		{
			get { return x + width; }
		}

		public int Bottom
		{
			get { return y + height; }
		}

		public int MaxX
		{
			// Last covered column: x=2 with width 3 gives 4, against a Right of 5; a zero width
			// gives x itself.
			get { return x + (width == 0 ? 0 : width - 1); }
		}

		public int MaxY
		{
			get { return y + (height == 0 ? 0 : height - 1); }
		}

		public Edge LeftEdge
		{
			// Edges run between corners built from the exclusive Right and Bottom, so they trace
			// the outline rather than the last covered cells.
			get { return new Edge { From = new Point(x, y), To = new Point(x, Bottom) }; }
		}

		public Edge RightEdge
		{
			get { return new Edge { From = new Point(Right, y), To = new Point(Right, Bottom) }; }
		}

		public Edge TopEdge
		{
			get { return new Edge { From = new Point(x, y), To = new Point(Right, y) }; }
		}

		public Edge BottomEdge
		{
			get { return new Edge { From = new Point(x, Bottom), To = new Point(Right, Bottom) }; }
		}

		public bool IsEmpty
		{
			// Only the default all-zero region counts as empty; a zero-size region elsewhere does
			// not.
			get { return x == 0 && y == 0 && width == 0 && height == 0; }
		}

		public bool Contains(Region region)
		{
			// Coinciding edges are allowed, so a region contains itself.
			return region.x >= x && region.Right <= Right && region.y >= y && region.Bottom <= Bottom;
		}

		public bool IsIntersect(Region region)
		{
			// Uses strict comparisons, so regions that only share an edge do not intersect.
			return region.x < x + width && x < region.x + region.width && region.y < y + height && y < region.y + region.height;
		}

		public void UnionWith(Region region)
		{
			var newX = Math.Min(x, region.x);
			var newRight = Math.Max(x + width, region.x + region.width);
			var newY = Math.Min(y, region.y);
			var newBottom = Math.Max(y + height, region.y + region.height);
			x = newX;
			width = newRight - newX;
			y = newY;
			height = newBottom - newY;
		}

		public Region IntersectWidth(Region region)
		{
			return Intersect(this, region);
		}

		/// <summary>
		/// Empty regions are not skipped: (2,2,1,1) unioned with the default region gives
		/// (0,0,3,3).
		/// </summary>
		public static Region Union(Region a, Region b)
		{
			var newX = Math.Min(a.x, b.x);
			var newRight = Math.Max(a.x + a.width, b.x + b.width);
			var newY = Math.Min(a.y, b.y);
			var newBottom = Math.Max(a.y + a.height, b.y + b.height);
			return new Region
			{
				x = newX,
				y = newY,
				width = newRight - newX,
				height = newBottom - newY
			};
		}

		public static Region Intersect(Region a, Region b)
		{
			var newX = Math.Max(a.x, b.x);
			var newRight = Math.Min(a.x + a.width, b.x + b.width);
			var newY = Math.Max(a.y, b.y);
			var newBottom = Math.Min(a.y + a.height, b.y + b.height);
			// With >=, regions sharing an edge yield a zero-width strip, so (0,0,2,2) and
			// (2,0,2,2) give (2,0,0,2); a real gap returns the all-zero default, which IsEmpty
			// reports as empty.
			if (newRight >= newX && newBottom >= newY)
			{
				return new Region
				{
					x = newX,
					y = newY,
					width = newRight - newX,
					height = newBottom - newY
				};
			}
			return new Region();
		}

		public string ToJson()
		{
			return string.Format("{{x:{0}, y:{1}, width:{2}, height:{3}}}", x, y, width, height);
		}

		public void SetTo(int x, int y, int width, int height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
