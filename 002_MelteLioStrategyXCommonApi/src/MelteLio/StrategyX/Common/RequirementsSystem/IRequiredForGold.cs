namespace MelteLio.StrategyX.Common.RequirementsSystem
{
    /// <summary>
    /// Marks a requirement that may be met by paying gold instead.
    /// </summary>
    public interface IRequiredForGold
    {
    }
}
