namespace MelteLio.StrategyX.Common
{
    /// <summary>
    /// The kind state of an alliance hall, sent as a plain int (AllianceHallKindState): a hall
    /// switches between Car and Ship and collects no tax while it is deconstructed.
    /// </summary>
    public enum AllianceHallState
    {
        Car = 0,
        Ship = 1,
        AllianceHallStateDeconstructing = 2,
    }
}
