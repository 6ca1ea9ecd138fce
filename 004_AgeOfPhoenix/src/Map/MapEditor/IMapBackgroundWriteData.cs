using Map.Objects;

namespace Map.MapEditor
{
    /// <summary>
    /// Receives the editor's background tiles when the editor saves them.
    /// </summary>
    public interface IMapBackgroundWriteData
    {
        void Write(MapBackgroundCell[,] list);
    }
}
