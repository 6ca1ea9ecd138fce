/// <summary>
/// The side a participant took in a battle report.
/// </summary>
public enum ButtleState
{
    Attacker,
    Defender,
}
