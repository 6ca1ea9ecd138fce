namespace UnityEngine
{
    /// <summary>
    /// What one entry of a HorizontalInfinityScrollRect shows; its InfinityScrollContent reads it.
    /// </summary>
    public abstract class InfinityScrollData
    {
    }
}
