namespace Map.MapEditor
{
    /// <summary>
    /// What the editor does to the cells a texture mask selects.
    /// </summary>
    public enum TextureMaskActionType
    {
        Clear,
        Fill,
        Remove,
        Lock,
        UnLock
    }
}
