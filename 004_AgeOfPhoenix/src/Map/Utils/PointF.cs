namespace Map.Utils
{
    /// <summary>
    /// Float twin of Point, used for world-space centres.
    /// </summary>
    public struct PointF
    {
        public float x;
        public float y;

        public PointF(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
