namespace Map.MapEditor
{
    /// <summary>
    /// Kind of a brush suite. The editor windows that set it are not part of the project, so no
    /// kind is named here.
    /// </summary>
    public enum BrushType
    {
    }
}
