/// <summary>
/// What the upgrade-in-progress popup offers: a paid boost, a free boost near the end, or nothing once the timer is
/// gone.
/// </summary>
public enum ProcessState
{
    Boost,
    BoostForFree,
    Finished,
}
