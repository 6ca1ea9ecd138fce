/// <summary>
/// The line drawn into a research or hero-talent card from the tier above, as the game data's InConnectionType
/// number; None (0) draws no line.
/// </summary>
public enum TreeConnectionType
{
    None,
    Top,
    Left,
    Right,
    OneToTwo,
    OneToTree,
    TwoToOne,
    TwoToTwo,
    TwoToThree,
    ThreeToOne,
    TreeToTwo,
    TreeToTree,
}
