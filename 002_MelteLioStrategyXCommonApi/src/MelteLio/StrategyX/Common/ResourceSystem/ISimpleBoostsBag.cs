/*
 * Reads a boost's current value by kind, without IExtendedBoostsBag's hero-boost flag.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface ISimpleBoostsBag
	{
		ulong GetCurrentValue(BoostKind boostKind);
	}
}
