namespace Map.MapEditor
{
    /// <summary>
    /// How a texture mask sample matches the wanted colour: every pixel, any pixel, or at least a
    /// given percentage of them.
    /// </summary>
    public enum TextureMaskEqualsType
    {
        All,
        Any,
        Percent
    }
}
