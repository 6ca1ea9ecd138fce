using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Seventh act tutorial: the building act with hint CampaignTut10_Text, reported as tutorial point 7.
    /// </summary>
    public class CampaignTutorialAct_07 : CampaignTutorialBuildingAct
    {
        public CampaignTutorialAct_07(CampaignActState act, Lifetime lifetime)
            : base(act, lifetime, "CampaignTut10_Text", 7)
        {
        }
    }
}
