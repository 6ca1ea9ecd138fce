/// <summary>
/// Which tutorial-relevant building a window belongs to, set per window prefab; None for the others.
/// </summary>
public enum TutorialWindowKind
{
    None,
    Alliance,
    Forge,
    Hospital,
    Staff,
    Workshop,
}
