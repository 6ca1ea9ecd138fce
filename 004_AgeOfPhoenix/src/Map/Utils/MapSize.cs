using System;

namespace Map.Utils
{
    /// <summary>
    /// Size of a kingdom grid in cells. Contains holds for cells from (0,0) up to but not
    /// including (Width,Height).
    /// </summary>
    [Serializable]
    public struct MapSize
    {
        public int Width;
        public int Height;

        public MapSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public bool Contains(int x, int y)
        {
            return x >= 0 && x < Width && y >= 0 && y < Height;
        }

        public bool Contains(Point point)
        {
            return Contains(point.x, point.y);
        }
    }
}
