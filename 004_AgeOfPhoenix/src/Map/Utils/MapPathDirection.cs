namespace Map.Utils
{
    /// <summary>
    /// World-space ends of a march path between two cells, as MapConverter.MapToWorldPath gives
    /// them.
    /// </summary>
    public struct MapPathDirection
    {
        public DVector3 From;
        public DVector3 To;
    }
}
