using System;
using Map.Objects;

namespace Map.Utils
{
    /// <summary>
    /// Integer rectangle of map cells: the cell twin of MapWorldViewport.
    /// </summary>
    public struct MapViewport : IEquatable<MapViewport>
    {
        /// <summary>
        /// The leftmost cell column of the rectangle
        /// </summary>
        public int X;

        /// <summary>
        /// The topmost cell row of the rectangle
        /// </summary>
        public int Y;

        /// <summary>
        /// The width of the rectangle in cells
        /// </summary>
        public int Width;

        /// <summary>
        /// The height of the rectangle in cells
        /// </summary>
        public int Height;

        public int Right { get { return X + Width; } }

        public int Bottom { get { return Y + Height; } }

        public MapPoint Center { get { return new MapPoint(X + (Width / 2), Y + (Height / 2)); } }

        public bool IsEmpty
        {
            get { return X == 0 && Y == 0 && Width == 0 && Height == 0; }
        }

        /// <summary>
        /// Grows Width and Height by value, so the rectangle widens on the left and top but its
        /// right and bottom edges stay put, as MapWorldViewport.Expand(int) does.
        /// </summary>
        public MapViewport Expand(int value)
        {
            X -= value;
            Y -= value;
            Width += value;
            Height += value;
            return this;
        }

        /// <summary>
        /// Grows by value on every side and then clamps to the map, e.g. X=3, value=5 gives X=0 and
        /// Width+10 capped at maxSize.Width.
        /// </summary>
        public MapViewport Expand(int value, MapSize maxSize)
        {
            X -= value;
            Y -= value;
            Width += value * 2;
            Height += value * 2;

            X = Math.Max(0, X);
            Y = Math.Max(0, Y);
            Width = Math.Min(Width, maxSize.Width - X);
            Height = Math.Min(Height, maxSize.Height - Y);

            return this;
        }

        /// <summary>
        /// Left and top edges are inclusive and right and bottom edges are exclusive.
        /// </summary>
        public bool Contains(MapPoint point)
        {
            return point.x >= X &&
                point.x < X + Width &&
                point.y >= Y &&
                point.y < Y + Height;
        }

        public MapViewport Offset(int x, int y, int width, int height)
        {
            X += x;
            Y += y;
            Width += width;
            Height += height;

            return this;
        }

        public bool Equals(MapViewport other)
        {
            return X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is MapViewport && Equals((MapViewport)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = X;
                hashCode = (hashCode * 397) ^ Y;
                hashCode = (hashCode * 397) ^ Width;
                hashCode = (hashCode * 397) ^ Height;
                return hashCode;
            }
        }

        public static implicit operator MapArea(MapViewport viewport)
        {
            return new MapArea { X = viewport.X, Y = viewport.Y, Width = viewport.Width, Height = viewport.Height };
        }
    }
}
