/*
 * Answers research queries by id: queue emptiness, nullable current state, and level completion.
 */
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResearchSystem
{
	public interface IResearchManager
	{
		bool CheckQueueIsEmpty();
		ResearchState? GetCurrentResearchState(string researchId);
		bool IsResearchFinished(string researchId, int level);
	}
}
