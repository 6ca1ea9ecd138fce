/*
 * Computes when a calendar item ends, as its start ticks plus its duration ticks.
 */
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
	public static class CalendarItemDataEx
	{
		public static long FinishTime(this CalendarItemData item)
		{
			return item.StartTimeUtcTicks + item.DurationTicks;
		}
	}
}
