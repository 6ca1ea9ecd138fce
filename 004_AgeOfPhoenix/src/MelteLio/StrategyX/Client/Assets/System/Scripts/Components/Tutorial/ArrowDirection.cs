namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Which way the tutorial arrow points at its target.
    /// </summary>
    public enum ArrowDirection
    {
        ToUp,
        ToDown,
    }
}
