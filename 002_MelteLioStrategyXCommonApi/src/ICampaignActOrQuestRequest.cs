/*
 * Gives a request read-write access to a campaign quest and act.
 */
namespace MelteLio.StrategyX.Common.Api
{
	public interface ICampaignActOrQuestRequest
	{
		CampaignQuestId QuestId { get; set; }
		CampaignActId ActId { get; set; }
	}
}
