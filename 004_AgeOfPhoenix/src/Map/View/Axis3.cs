namespace Map.View
{
    /// <summary>
    /// The local axis a march prefab turns or animates around.
    /// </summary>
    public enum Axis3
    {
        X,
        Y,
        Z
    }
}
