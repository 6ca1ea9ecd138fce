/*
 * Uses a one-day VIP time card to walk the player through the VIP level-up window. If the
 * inventory count of that card is zero, the step finishes at once. Otherwise it applies the card
 * through an RPC. When the call succeeds, a coroutine waits until the top windows are hidden and
 * then opens the level-up window with the current VIP state. UI events then drive the hints: a VIP
 * info button anchor and popup on the level-up window, and a scroll to the bottom plus a second
 * popup on the status tab. Closing the status tab, or a tutorial action on the claim level-up
 * anchor, finishes the step.
 */
using System.Collections;
using DG.Tweening;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using UnityEngine.UI;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    public class MiniTutorialVip : TutorialStep {
        public MiniTutorialVip(Lifetime lifetime) : base(lifetime) {
        }

        private bool CanStart() {
            var timeItem = State.Inventory.Get("CardVipTime_1d");            
            // Get returns an item count here, so any non-zero amount allows the step.
            return timeItem != 0;
        }

        public override void Start() {
            if (!CanStart()) {
                Finish();
                return;
            }

            Rpc.ApplyItem(new InventoryItemId() { Id = "CardVipTime_1d" })
                .Then(
                    res => {
                        // The wait starts only in the success callback, so the level-up window
                        // opens after the item has been applied.
                        CoroutineProvider.StartCoroutine(WaitAndShowLevelUp());                        
                    }
                );                        

            UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
        }

        private IEnumerator WaitAndShowLevelUp() {
            // Polls once per frame. The window is opened only after the top window layer is
            // inactive in the hierarchy.
            while (UI.TopWindows.gameObject.activeInHierarchy) {
                yield return null;
            }

            UI.GetTopWindow<VipLevelUpWindow>(WindowId.VipLevelUp).Open(State.VipStatusManager.GetState());
        }

        public override void OnTutorialAction(object obj) {
            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonClaimLevelUp)) {                
                Finish();
            }
        }

        public override void OnUIAction(UIActionKind kind, object obj) {
            // Every UI action clears the arrow first; the branches below place it again only for
            // the windows they handle.
            arrow.Hide();

            if (kind == UIActionKind.TopWindowOpened && obj is VipLevelUpWindow) {
                utils.TryFindButton((obj as VipLevelUpWindow).transform, buttonId: TutorialAnchorKind.ButtonVipInfo, inactive:false);        
                popup.ShowSmallLocale("CampaignTut14_Text", PopupPosition.Upper);
            }     

            if (kind == UIActionKind.TabOpened && obj is VipStatus_Tab) {
                ProcessVipStatusTab(obj as VipStatus_Tab);
                popup.ShowSmallLocale("CampaignTut15_Text", PopupPosition.Upper);
            }

            if (kind == UIActionKind.TabClosed && obj is VipStatus_Tab) {
                Finish();
            }
        }

        private void ProcessVipStatusTab(VipStatus_Tab tab) {
            var scrollRect = tab.GetComponent<ScrollRect>();
            if (scrollRect != null) {
                // A normalized vertical position of 0 is the bottom of a ScrollRect, reached by a
                // 0.5 second tween.
                scrollRect.DOVerticalNormalizedPos(0f, 0.5f);
            }
        }
    }
}
