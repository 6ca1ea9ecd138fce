using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace Map.Providers
{
    /// <summary>
    /// How far along its route a march is, from 0 to 1, and how much of the route it covers per
    /// second.
    /// </summary>
    public interface IMarchProgressProvider
    {
        void Set(MarchVisualData data, TimeSource timeSource);
        double Progress { get; }
        double Speed { get; }
    }
}
