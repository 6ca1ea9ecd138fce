/*
 * Treats an army as empty when it is null, has no troop list, or every troop has a zero amount.
 */
using System.Linq;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
	public static class ArmyStateEx
	{
		public static bool IsEmptyArmy(this ArmyState armyState)
		{
			if (armyState == null || armyState.Troops == null || armyState.Troops.Count <= 0)
			{
				return true;
			}

			return armyState.Troops.All(v => v.Amount == 0);
		}
	}
}
