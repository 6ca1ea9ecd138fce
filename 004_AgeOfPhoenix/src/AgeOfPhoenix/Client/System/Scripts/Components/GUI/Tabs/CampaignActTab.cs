/*
 * Lists one campaign chapter's acts as scrollable CampaignActItem entries. Activation picks the
 * chapter (0 or 1), builds one item per act from the claimed acts plus the current act, and
 * subscribes to act, chapter and UI events for the tab's Lifetime. Act updates either refresh an
 * existing item or create a new one, then scroll it into view. A single tracked coroutine moves
 * the container so that the newest act is at the top. After an act claim window closes, a mini
 * tutorial popup can be shown, and any other UI action hides it again.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using DG.Tweening;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class CampaignActTab : AnItemsTab
    {
        [SerializeField] private CampaignActItem _actPrefab;

        private List<CampaignActState> _actsEntryList;
        private List<CampaignActItem> _actsItemList; 
        private Coroutine _scrollCoroutine;
        private bool _introMiniPopupIsVisible;
        private bool _isPopupActive;

        private int _chapterIndex;

        protected override void ActivateCore(object data)
        {
            if(data is int)
            {
                // Data that is not an int leaves the previously used chapter index in place.
                _chapterIndex = (int) data;
            }

            // Only chapter indices 0 and 1 are accepted; for example, data 5 becomes 1 and
            // produces the title key "С_Chapter2_Title".
            _chapterIndex = Mathf.Clamp(_chapterIndex,0,1);

            SetTitleKey("С_Campaign_Name");
            var title = string.Format("С_Chapter{0}_Title",_chapterIndex + 1);
            ParentWindow.SetLocalizedTitle(ScriptLocalization.Get(title));

            // When the flag set by PopupWillShown is still set, the built list is kept. Only the
            // act-change subscription is renewed, and the flag is cleared.
            if(_isPopupActive)
            {
                _isPopupActive = false;
                State.CampaignManager.SubscribeOnActChanged(Lifetime, OnActUpdated);
                return;
            }

            ClearContainer(_itemsContainer);
            // Resetting the container to zero scrolls the list back to its start before the
            // rebuild.
            _itemsContainer.localPosition = Vector3.zero;
            _actsItemList = new List<CampaignActItem>();
            _actsEntryList = new List<CampaignActState>();
            SetCampaignState(State.CampaignManager.GetChapter(_chapterIndex), false);

            State.CampaignManager.SubscribeOnActChanged(Lifetime, OnActUpdated);
            State.CampaignManager.SubscribeOnChapterCompleted(Lifetime, OnChapterCompleted);
            UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
        }

        private void OnChapterCompleted()
        {
            UI.Manager.GetTab(WindowId.CampaignChapterSelect).Open();
        }

        private void SetCampaignState(ChapterState state, bool withAnim)
        {
            if (state == null || Lifetime.IsTerminated)
                return;

            // Claimed acts are added first and the current act last, so Last() refers to the
            // current act.
            _actsEntryList.Clear();
            if (state.ClaimedActs != null)
            {
                _actsEntryList.AddRange(state.ClaimedActs);
            }

            if (state.CurrentAct != null)
            {
                _actsEntryList.Add(state.CurrentAct);
            }

            foreach (var act in _actsEntryList)
            {
                UpdateActItem(act); 
            }

            if (_actsEntryList.Last().Status != CampaignItemStatus.CI_Completed)
            {
                // An unfinished current act is expanded to its full view.
                _actsItemList.Last().OpenFullView();
            }

            // Any running scroll is stopped first, so only one coroutine ever moves the container.
            if (_scrollCoroutine != null) CoroutineProvider.StopCoroutine(_scrollCoroutine);
            _scrollCoroutine = CoroutineProvider.StartCoroutine(ScrollToCurrentAct(withAnim));
        }

        private IEnumerator ScrollToCurrentAct(bool withAnimation)
        {
            // Waiting until the end of the frame lets the layout position newly created items
            // before their anchored positions are read.
            yield return new WaitForEndOfFrame();
            // For act number 1 no scroll is done.
            if(State.CampaignManager.GetActNumber() == 1) yield break;

            _scrollRect.StopMovement();
                
            var item = (RectTransform) _actsItemList.Last().transform;
            var layoutGroup = _itemsContainer.GetComponent<LayoutGroup>();

            var padding = layoutGroup != null ? layoutGroup.padding.top + layoutGroup.padding.bottom : 0;
            // The container is moved by the last item's depth minus the vertical padding. For
            // example, an item at y -800 with padding 20+20 gives a target of 800 - 40 = 760.
            var positionToMove = -item.anchoredPosition.y;
            positionToMove -= padding;
            if (withAnimation)
            {
                // The animated move starts after 0.3 s and runs for 0.9 s. The tutorial is
                // notified only once the container has stopped at its target.
                _itemsContainer.DOLocalMoveY(positionToMove, 0.9f).SetEase(Ease.InOutQuart)
                    .SetDelay(0.3f).SetUpdate(UpdateType.Normal).OnComplete(() =>
                    {
                        _scrollRect.StopMovement();
                        NotifyTutorial();
                    });
            }
            else
            {
                _itemsContainer.localPosition = Vector3.up * positionToMove;
                NotifyTutorial();
            }
        }

        private void NotifyTutorial()
        {
            UI.Manager.NotifyOnTutorialAction(this);
        }

        private IEnumerator EnableScroll()
        {
            // Scrolling is re-enabled one frame later, after the update has been applied.
            yield return null;
            _scrollRect.enabled = true;
        }

        private void DisableScroll()
        {
            _scrollRect.enabled = false;
        }

        private void CreateActItem(CampaignActState act)
        {
            var actItem = Instantiate(_actPrefab, _itemsContainer);
            actItem.gameObject.SetActive(true);
            actItem.Init(act,Lifetime);
            _actsItemList.Add(actItem);
            
            // Each new item restarts the animated scroll. In SetCampaignState the final call
            // replaces these with the requested animation mode.
            if (_scrollCoroutine != null) CoroutineProvider.StopCoroutine(_scrollCoroutine);
            _scrollCoroutine = CoroutineProvider.StartCoroutine(ScrollToCurrentAct(true));
        }

        private void UpdateActItem(CampaignActState act)
        {
            // An act with no item yet gets a new item and returns at once; the entry list is not
            // touched on this path.
            if(_actsItemList.FindAll(a => a.GetId() == act.GetId()).Count <= 0)
            {
                CreateActItem(act);
                return;
            }

            var find = _actsEntryList.Find(a => a.GetId() == act.GetId());
            if (find != null)
            {
                // An entry with the same id is replaced in place, which keeps the list order; an
                // unknown id is appended.
                _actsEntryList[_actsEntryList.IndexOf(find)] = act;
            }
            else
            {
                _actsEntryList.Add(act);
            }

            _actsItemList.Find(a => a.GetId() == act.GetId()).OnActUpdated(act,false,false);
        }

        private void OnActUpdated(CampaignActState act)
        {
            // Updates for acts in other chapters are ignored.
            if (act == null || act.GetChapterIndex() != _chapterIndex)
                return;

            // Scrolling stays disabled while the item list changes and is re-enabled by
            // EnableScroll on the next frame.
            DisableScroll();
            
            // This is checked before UpdateActItem runs, because afterwards an item for the act
            // always exists. Only a newly created act expands the last item.
            var requireScroll = _actsItemList.FindAll(a => a.GetId() == act.GetId()).Count <= 0;
            UpdateActItem(act);

            if(requireScroll)
            {
                _actsItemList.Last().OpenFullView();
            }

            StartCoroutine(EnableScroll());
        }

        private void OnUIAction(UIActionKind kind, object obj)
        {
            if(kind == UIActionKind.TopWindowClosed && obj is CampaignActClaimWindow)
            {
                // The mini popup is only attempted for claimed acts whose descriptor has tutorials
                // disabled.
                if (!((CampaignActClaimWindow)obj).ClaimedAct.Descriptor.TutorialEnabled)
                {
                    TryShowMiniPopup();
                }

                return;
            }

            // Any UI action other than closing a claim window hides the mini popup once it has
            // been shown.
            if (_introMiniPopupIsVisible)
            {
                TutorialSmallPopup.GetInstance().HideWithPosition(PopupPosition.HideUpper);
            }
        }

        private void TryShowMiniPopup()
        {
            var currentAct = State.CampaignManager.CurrentAct;

            if (currentAct.Status == CampaignItemStatus.CI_Started)
            {
                // The key combines the act id with the one-based chapter; act 3 in chapter index 0
                // gives "CampaignMini3_Text_Chapter1". The popup is shown only if this key
                // resolves to non-empty text.
                var localizedString = ScriptLocalization.Get(string.Format("CampaignMini{0}_Text_Chapter{1}",
                    currentAct.ActId.Id, currentAct.GetChapterIndex() + 1));
                if (!string.IsNullOrEmpty(localizedString))
                {
                    // The popup is first placed at the hidden upper position and then shown at
                    // Upper.
                    TutorialSmallPopup.GetInstance().SetPopupPosition(PopupPosition.HideUpper, true);
                    TutorialSmallPopup.GetInstance().Show(localizedString, PopupPosition.Upper);
                    _introMiniPopupIsVisible = true;
                }
            }
        }

        protected override void DeactivateCore()
        {
            // Stores 0 as the data for the Quests window before the act items are told about the
            // deactivation.
            UI.Manager.AddDataToWindowStorage(WindowId.Quests, 0);
            _actsItemList.ForEach(a => a.OnParentTabDeactivated());
            _isPopupActive = false;
        }

        public override uint GetCompletedNotificationsCount()
        {
            return (uint)State.CampaignManager.GetCompletedQuestsCount();
        }

        public override uint GetNotificationsCount()
        {
            return (uint)State.CampaignManager.GetAllTasksCount();
        }

        public override void PopupWillShown()
        {
            _isPopupActive = true;
        }
    }
}
