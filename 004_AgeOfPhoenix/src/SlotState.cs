/// <summary>
/// The state of a gem slot on an equipment item: open and empty, holding a gem, or locked.
/// </summary>
public enum SlotState
{
    Empty,
    Filled,
    Locked,
}
