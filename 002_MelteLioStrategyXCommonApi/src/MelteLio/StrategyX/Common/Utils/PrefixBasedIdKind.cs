/*
 * Two id kinds with fixed underlying values: SuggestedQuest 0, Booster 1.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Utils
{
	public enum PrefixBasedIdKind
	{
		SuggestedQuest = 0,
		Booster = 1,
	}
}
