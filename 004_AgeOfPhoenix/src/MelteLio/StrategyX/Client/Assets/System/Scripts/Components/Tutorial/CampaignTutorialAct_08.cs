using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Eighth act tutorial: the building act with hint CampaignTut11_Text, reported as tutorial point 8.
    /// </summary>
    public class CampaignTutorialAct_08 : CampaignTutorialBuildingAct
    {
        public CampaignTutorialAct_08(CampaignActState act, Lifetime lifetime)
            : base(act, lifetime, "CampaignTut11_Text", 8)
        {
        }
    }
}
