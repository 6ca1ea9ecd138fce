/*
 * Final tutorial step, installed after the last act's step. When a campaign act claim window
 * closes, it shows a big popup whose Continue action opens the change name and picture tab.
 * Closing that tab finishes the step, which in the manager fires the tutorial-finish signal.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial.CampaignTutorial {
    public class CampaignTutorialFinish : CampaignTutorialStep {
        public CampaignTutorialFinish(Lifetime lifetime) : base(lifetime) {
        }

        public override void OnUIAction(UIActionKind kind, object obj) {
            if (kind == UIActionKind.TopWindowClosed && obj is CampaignActClaimWindow) {
                TutorialManager.PopupManager.Hide();
                TutorialManager.PopupManager.ShowBigLocale("CampaignTut20_Text", new global::System.Collections.Generic.Dictionary<TutorialPopupAction, global::System.Action> {
                    {
                        TutorialPopupAction.Continue,
                        () => {
                            TutorialManager.PopupManager.Hide();
                            UI.GetTab<ChangeNameAndUserPicTab>(WindowId.ChangeNameAndUserPic).Open();
                        }
                    }
                });
            }
            // Only the close of this particular tab ends the step; closing any other tab is
            // ignored.
            if (kind == UIActionKind.TabClosed && obj is ChangeNameAndUserPicTab) {
                Finish();
            }

        }
    }
}
