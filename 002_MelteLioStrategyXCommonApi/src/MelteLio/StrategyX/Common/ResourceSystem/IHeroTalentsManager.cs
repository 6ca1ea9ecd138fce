/*
 * Looks up a hero talent's current level by its talent id.
 */
namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface IHeroTalentsManager
	{
		int GetCurrentTalentLevel(string talentId);
	}
}
