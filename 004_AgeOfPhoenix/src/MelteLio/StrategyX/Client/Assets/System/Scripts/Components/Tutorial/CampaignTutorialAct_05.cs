using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Fifth act tutorial: the building act with hint CampaignTut8_Text, reported as tutorial point 5.
    /// </summary>
    public class CampaignTutorialAct_05 : CampaignTutorialBuildingAct
    {
        public CampaignTutorialAct_05(CampaignActState act, Lifetime lifetime)
            : base(act, lifetime, "CampaignTut8_Text", 5)
        {
        }
    }
}
