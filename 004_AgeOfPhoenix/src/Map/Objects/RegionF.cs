/*
 * Float counterpart of Region with the same half-open Right and Bottom and the same union and
 * intersection rules. It has no MaxX, MaxY or edge helpers, and it lets the caller choose whether
 * touching edges count as overlap.
 */
using System;
using System.Runtime.InteropServices;
using Map.View;

namespace Map.Objects
{
	[StructLayout(LayoutKind.Sequential)]
	public struct RegionF
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public RegionF(float newX, float newY, float newWidth, float newHeight)
		{
			x = newX;
			y = newY;
			width = newWidth;
			height = newHeight;
		}

		public float Right
		{
			get { return x + width; }
		}

		public float Bottom
		{
			get { return y + height; }
		}

		public bool IsEmpty
		{
			// Uses exact float comparison, so only a region with all four fields exactly zero is
			// empty.
			get { return x == 0 && y == 0 && width == 0 && height == 0; }
		}

		public bool Contains(RegionF region)
		{
			return region.x >= x && region.Right <= Right && region.y >= y && region.Bottom <= Bottom;
		}

		public bool IsIntersect(RegionF region, bool includeEdge = false)
		{
			// With includeEdge, (0,0,1,1) and (1,0,1,1) overlap because 1 <= 0+1; without it they
			// do not.
			return includeEdge
				? region.x <= x + width && x <= region.x + region.width && region.y <= y + height && y <= region.y + region.height
				: region.x < x + width && x < region.x + region.width && region.y < y + height && y < region.y + region.height;
		}

		public void UnionWith(RegionF region)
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

		public RegionF IntersectWidth(RegionF region)
		{
			return Intersect(this, region);
		}

		/// <summary>
		/// Empty regions are included in the bounds, which pulls the union toward the origin.
		/// </summary>
		public static RegionF Union(RegionF a, RegionF b)
		{
			var newX = Math.Min(a.x, b.x);
			var newRight = Math.Max(a.x + a.width, b.x + b.width);
			var newY = Math.Min(a.y, b.y);
			var newBottom = Math.Max(a.y + a.height, b.y + b.height);
			return new RegionF
			{
				x = newX,
				y = newY,
				width = newRight - newX,
				height = newBottom - newY
			};
		}

		public static RegionF Intersect(RegionF a, RegionF b)
		{
			var newX = Math.Max(a.x, b.x);
			var newRight = Math.Min(a.x + a.width, b.x + b.width);
			var newY = Math.Max(a.y, b.y);
			var newBottom = Math.Min(a.y + a.height, b.y + b.height);
			// Touching regions give a zero-width or zero-height result; only regions with a real
			// gap fall back to the all-zero default.
			if (newRight >= newX && newBottom >= newY)
			{
				return new RegionF
				{
					x = newX,
					y = newY,
					width = newRight - newX,
					height = newBottom - newY
				};
			}
			return new RegionF();
		}

		public string ToJson()
		{
			return string.Format("{{x:{0}, y:{1}, width:{2}, height:{3}}}", x, y, width, height);
		}

		public void Set(float newX, float newY, float newWidth, float newHeight)
		{
			x = newX;
			y = newY;
			width = newWidth;
			height = newHeight;
		}
	}
}
