/*
 * Intro step that runs before act "1"'s own step. `Start` shows an intro popup and points at the
 * campaign button. When the campaign act tab opens, the step shows a second popup, points at the
 * act's action button and finishes, which lets the manager start the real act step. Closing the UI
 * re-points at the campaign button.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    public class CampaignTutorialStart : CampaignTutorialStep {

        bool _startPopupWosShown;

        public CampaignTutorialStart(Lifetime lifetime) : base(lifetime) { }

        /// <summary>
        /// Reads live campaign state instead of a stored act, so the step counts as complete as
        /// soon as the current act is no longer "1".
        /// </summary>
        public override bool IsComplete {
            get {
                return State.CampaignManager.CurrentAct.ActId.Id != "1";
            }
        }

        public override void OnTutorialAction(object obj) {
            popup.Hide();
        }

        public override void OnUIAction(UIActionKind kind, object obj) {
            // On a close, only the campaign button arrow is shown again; the arrow is not hidden
            // first.
            if (kind == UIActionKind.UIClosed) {
                FindCampaignButton();
                return;
            }
            arrow.Hide(false);
            if (kind == UIActionKind.TabOpened && obj is CampaignActTab) {
                // Popup and button arrow are shown before `Finish`, so they remain visible while
                // the manager switches to the act step.
                ProcessPopup(2);
                FindButtonInCoroutine(obj as Transform, null, TutorialAnchorKind.ButtonCampaignAction);
                Finish();
            }
          
        }

        public override void Start() {
            base.Start();
            ProcessPopup(1);
            FindCampaignButton();
        }

        public override void Finish() {
            base.Finish();
        }

        void ProcessCompaignTab(CampaignActTab tab) {
            var action = utils.FindButton(tab.ItemsContainer, TutorialAnchorKind.ButtonCampaignAction);
            arrow.Show(action.transform, tab.ItemsContainer.parent);
        }

        /// <summary>
        /// Id 1 is the intro popup, whose Start action only hides it; id 2 is a plain popup. Both
        /// are skipped once `IsComplete` is true.
        /// </summary>
        void ProcessPopup(int id) {
            switch (id) {
                case 1:
                    if (!IsComplete && !_startPopupWosShown) popup.ShowBigLocale("CampaignTut1_Text", new global::System.Collections.Generic.Dictionary<TutorialPopupAction, global::System.Action> {
                        {
                            TutorialPopupAction.Start,
                            () => {
                                popup.Hide();
                            }
                        }
                    });
                    break;
                case 2:
                    if (!IsComplete) popup.ShowBigLocale("CampaignTut2_Text");
                    break;
            }
        }

    }
}
