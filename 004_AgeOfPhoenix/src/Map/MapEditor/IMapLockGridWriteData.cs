using Map.Objects;

namespace Map.MapEditor
{
    /// <summary>
    /// Receives the editor's locked cells when the editor saves them.
    /// </summary>
    public interface IMapLockGridWriteData
    {
        void Write(BitArea lockCells);
    }
}
