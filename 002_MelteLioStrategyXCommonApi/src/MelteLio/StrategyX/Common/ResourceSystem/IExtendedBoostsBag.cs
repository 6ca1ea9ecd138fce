/*
 * Reads a boost's current value by kind, optionally forcing hero boosts in.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface IExtendedBoostsBag
	{
		ulong GetCurrentValue(BoostKind boostKind, bool forceIncludeHeroBoosts);
	}
}
