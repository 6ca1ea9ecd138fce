/*
 * Integer rectangle value with field-wise equality, so two areas match only when position and size
 * all agree.
 */
using System;

namespace Map.Objects
{
	public struct MapArea : IEquatable<MapArea>
	{
		public int X;
		public int Y;
		public int Width;
		public int Height;

		public bool Equals(MapArea other)
		{
			return other.X == X && other.Y == Y && other.Width == Width && other.Height == Height;
		}

		public override bool Equals(object other)
		{
			if (ReferenceEquals(null, other)) return false;

			return other is MapArea && Equals((MapArea)other);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Size is mixed first, then position: X1, Y2, W3, H4 gives (1191^4) ^ (397^2) =
				// 1187 ^ 399 = 1324.
				var hashCode = Width;
				hashCode = (hashCode * 397) ^ Height;
				hashCode = hashCode ^ (X * 397 ^ Y);
				return hashCode;
			}
		}

		public override string ToString()
		{
			return string.Format("(X:{0}, Y:{1}, W:{2}, H:{3})", X, Y, Width, Height);
		}
	}
}
