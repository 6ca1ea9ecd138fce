/*
 * Exposes, read-only, whether the attacker won a city battle.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface ICityBattleReport
	{
		bool AttackerWon { get; }
	}
}
