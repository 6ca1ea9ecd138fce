using Map.Objects;

namespace Map.MapEditor
{
    /// <summary>
    /// Receives the editor's decor cells when the editor saves them.
    /// </summary>
    public interface IMapGridWriteData
    {
        void Write(DecorCell[] data, int width, int height);
    }
}
