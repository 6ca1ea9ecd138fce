using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Sixth act tutorial: the building act with hint CampaignTut9_Text, reported as tutorial point 6.
    /// </summary>
    public class CampaignTutorialAct_06 : CampaignTutorialBuildingAct
    {
        public CampaignTutorialAct_06(CampaignActState act, Lifetime lifetime)
            : base(act, lifetime, "CampaignTut9_Text", 6)
        {
        }
    }
}
