/*
 * A read-only view of an alliance hall: its id, ruling alliance, tax, and a state held as a plain
 * int.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface IAllianceHallDataContainer
	{
		AllianceId RullingAlliance { get; }
		int CurrentTax { get; }
		AllianceHallId HallId { get; }
		int AllianceHallState { get; }
	}
}
