/*
 * Read-only timer: start and finish as long, plus boost seconds as ulong.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface ITimerInfo
	{
		long StartTime{ get; }
		long FinishTime{ get; }
		ulong BoostSeconds{ get; }
	}
}
