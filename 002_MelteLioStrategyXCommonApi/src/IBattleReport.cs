/*
 * Lets a battle report expose user info for both attacker and defender.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface IBattleReport
	{
		UserReportInfo GetAttackerInfo();
		UserReportInfo GetDefenderInfo();
	}
}
