/*
 * Implementers report through HasMore whether further pages remain.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface ISupportsPaging
	{
		bool HasMore{ get; }
	}
}
