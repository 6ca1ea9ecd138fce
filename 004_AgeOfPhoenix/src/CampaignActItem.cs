/*
 * Drives one campaign act panel. Bindable getters turn the act's status, points and localization
 * keys into UI flags and texts. OnActUpdated is the single refresh path: it stores the new state,
 * rebuilds quest and reward child views, rebinds, then hands the state to the animation
 * controller. Init must run first because nearly every getter reads _entry. GetSortedQuests keeps
 * quest order stable between updates, and a successful claim refreshes through the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Assert = UnityEngine.Assertions.Assert;
using Binding;

public class CampaignActItem : APropertyBindableBehaviour
{
    [SerializeField]
    [Space]
    private GenericItemWidget _rewardPrefab;

    [SerializeField]
    private Transform _rewardsPanel;

    [SerializeField]
    [Space]
    private CampaignQuestItem _questPrefab;

    [SerializeField]
    private Transform _questsPanel;

    [SerializeField]
    [Space]
    private GenericItemHint _hintPrefab;

    [SerializeField]
    [Space]
    private CampaignActItemAnimationController animController;

    /// <summary>
    /// Replaced on every OnActUpdated; most bindable getters dereference it, so they are only valid
    /// after Init.
    /// </summary>
    private CampaignActState _entry;
    private Lifetime _lifetime;
    /// <summary>
    /// Order used by the last update; GetSortedQuests rewrites this list in place so quests keep
    /// their slots unless a resort is forced.
    /// </summary>
    private List<CampaignQuestState> _prevSorting;
    private bool _isFullViewOpened;

    /// <summary>
    /// Null while the full view is closed, so the image is only requested, and its load callback
    /// hooked, after OpenFullView raises the change.
    /// </summary>
    [Bindable]
    private AsyncSprite MainImage
    {
        get
        {
            return _isFullViewOpened ? GetMainImage() : null;
        }
    }

    [Bindable]
    private string ActName
    {
        // Key is built from chapter and act ids, e.g. chapter 2, act 3 gives Chapter2_Act3_Name.
        get { return I2.Loc.ScriptLocalization.Get(string.Format("Chapter{0}_Act{1}_Name", _entry.ChapterId, _entry.ActId.Id)); }
    }

    [Bindable]
    private string ActDescription
    {
        get { return I2.Loc.ScriptLocalization.Get(string.Format("Chapter{0}_Act{1}_Desc", _entry.ChapterId, _entry.ActId.Id)); }
    }

    [Bindable]
    private string ActTask
    {
        get { return _entry.GetTask(); }
    }

    [Bindable]
    private string CurrentPointsText
    {
        get { return _entry.CurrentPoints.ToCommaString(); }
    }

    [Bindable]
    private string GoalText
    {
        get { return _entry.Goal.ToCommaString(); }
    }

    /// <summary>
    /// Only a completed act that has not been claimed yet offers the claim button.
    /// </summary>
    [Bindable]
    private bool ShowClaimButton
    {
        get { return IsDone && !IsClaimed; }
    }

    [Bindable]
    private bool ShowActionButton
    {
        get { return IsStarted && _entry.NeedInternalAction(); }
    }

    [Bindable]
    private bool ShowButtonsPanel
    {
        get { return ShowClaimButton || ShowActionButton; }
    }

    [Bindable]
    private bool ShowCompletedLabel
    {
        get { return IsClaimed; }
    }

    [Bindable]
    private bool ShowActTaskLabel
    {
        get { return !IsClaimed; }
    }

    [Bindable]
    private bool ShowProgressPanel
    {
        get { return IsStarted || IsDone; }
    }

    [Bindable]
    private bool ShowQuestsPanel
    {
        get { return IsStarted; }
    }

    [Bindable]
    private bool ShowRewardPanel
    {
        get { return !IsClaimed; }
    }

    [Bindable]
    private bool ShowQuestsListPanel
    {
        // Needs both a started act and at least one active quest, even if every quest is claimed
        // and so has no row.
        get { return _entry.ActiveQuests.Count > 0 && IsStarted; }
    }

    [Bindable]
    private string ActionButtonText
    {
        get { return _entry.GetActionButtonText(); }
    }

    [Bindable]
    private bool IsFullViewOpened
    {
        get { return _isFullViewOpened; }
    }

    [Bindable]
    private bool IsActCompleted
    {
        get { return IsClaimed; }
    }

    /// <summary>
    /// If Status is none of these three values, progress and quest panels stay hidden while the
    /// task label and rewards still show.
    /// </summary>
    private bool IsDone
    {
        get { return _entry.Status == CampaignItemStatus.CI_Completed; }
    }

    private bool IsClaimed
    {
        get { return _entry.Status == CampaignItemStatus.CI_Claimed; }
    }

    private bool IsStarted
    {
        get { return _entry.Status == CampaignItemStatus.CI_Started; }
    }

    /// <summary>
    /// The lifetime is kept only for bounding image-load subscriptions in GetMainImage.
    /// </summary>
    public void Init(CampaignActState entry, Lifetime lifetime)
    {
        _lifetime = lifetime;
        animController.OnInit(entry);
        // The first update forces a fresh quest sort. Any update that finds no stored sorting
        // sorts afresh too.
        OnActUpdated(entry, true, true);
    }

    public void OnActUpdated(CampaignActState newEntry, bool isFirstUpdate = false, bool needResortQuests = false)
    {
        _entry = newEntry;
        // Writes the clamped value back into the shared state object, e.g. 1500 points with a goal
        // of 1000 becomes 1000; negatives become 0.
        _entry.CurrentPoints = (long)Mathf.Clamp(_entry.CurrentPoints, 0, _entry.Goal);
        FillQuests(needResortQuests);
        FillReward();
        // Rebinding follows the rebuilds so every bound flag reads the new status; the animation
        // controller is told last.
        MakeBindReadyAndRebindAll();
        animController.OnActUpdated(_entry, isFirstUpdate);
    }

    private void FillQuests(bool needResortQuests = false)
    {
        // Quests are rebuilt only for a started act; otherwise the old quest views stay in the
        // panel untouched.
        if(!IsStarted)
        {
            return;
        }

        // Enumerating a Transform yields its children; Destroy takes effect at the end of the
        // frame, so the child list does not shrink during this loop.
        foreach(var taskQuest in _questsPanel)
        {
            Destroy(((Transform)taskQuest).gameObject);
        }

        foreach(var quest in GetSortedQuests(_entry.ActiveQuests, needResortQuests))
        {
            // Claimed quests get no row but still hold their position in the stored sorting.
            if(quest.Status == CampaignItemStatus.CI_Claimed)
            {
                continue;
            }
            
            var questView = Instantiate(_questPrefab, _questsPanel, false);
            questView.Init(quest);
            questView.gameObject.SetActive(true);
        }
    }

    private void FillReward()
    {
        // Once claimed, the existing reward views are left as they are.
        if(IsClaimed)
        {
            return;
        }

        foreach(var itemView in _rewardsPanel)
        {
            Destroy(((Transform)itemView).gameObject);
        }

        // With no loot bag the reward panel ends up empty.
        if(_entry.LootBag == null)
        {
            return;
        }

        foreach(var item in _entry.LootBag.Items)
        {
            // Captured per item so each view's click opens a hint for its own item.
            var elapsedItemId = new ItemId(item.Itemid);

            var itemView = Instantiate(_rewardPrefab, _rewardsPanel, false);
            itemView.Init(item, false);
            itemView.Click += () =>
            {
                // A new hint instance is created on every click, anchored to the clicked view.
                var hint = Instantiate(_hintPrefab);
                hint.Show(elapsedItemId, itemView.transform);
            };
            itemView.gameObject.SetActive(true);
        }
    }

    private List<CampaignQuestState> GetSortedQuests(List<CampaignQuestState> newQuests, bool needResortQuests)
    {
        // result is the same list object as _prevSorting, so every write below also changes the
        // stored order.
        var result = _prevSorting;
        if(needResortQuests || _prevSorting == null)
        {
            // Fresh order: higher Status values first, then quests whose NeedInternalAction is
            // true, since true sorts after false and the order is descending.
            result = newQuests.OrderByDescending(q => q.Status).ThenByDescending(q => q.NeedInternalAction()).ToList();
            _prevSorting = result;
            return result;
        }
        // Positions in the old order and indices in the new list that no quest id has matched yet.
        var indsFromList = new List<int>();
        var indsToList = new List<int>();
        for(var i = 0; i < _prevSorting.Count; i++)
        {
            indsFromList.Add(i);
        }
        for(var i = 0; i < newQuests.Count; i++)
        {
            indsToList.Add(i);
        }
        foreach(var newQuest in newQuests)
        {
            // Iterates a copy because matches overwrite entries of _prevSorting through result.
            foreach(var prevQuest in _prevSorting.ToList())
            {
                if(newQuest.GetId() == prevQuest.GetId())
                {
                    indsFromList.Remove(_prevSorting.IndexOf(prevQuest));
                    indsToList.Remove(newQuests.IndexOf(newQuest));
                    result[result.IndexOf(prevQuest)] = newQuest;
                }
            }
        }
        var removedCount = 0;
        // Unmatched old slots take unmatched new quests in order; when those run out, surplus
        // slots are removed, with removedCount shifting later indices. Example: old [A,B,C], new
        // [B',D]: B' replaces B in slot 1, D fills slot 0, slot 2 is removed, giving [D,B'].
        foreach(var ind in indsFromList)
        {
            if(indsToList.Count > 0)
            {
                result[ind] = newQuests[indsToList[0]];
                indsToList.RemoveAt(0);
            }
            else if(result.Count > ind - removedCount)
            {
                result.RemoveAt(ind - removedCount);
                removedCount++;
            }
        }
        // New quests left after every freed slot is filled are appended at the end.
        foreach(var ind in indsToList)
        {
            result.Add(newQuests[ind]);
        }
        _prevSorting = result;
        return result;
    }

    public int GetId()
    {
        return _entry.GetId();
    }

    public void ClaimButtonClick()
    {
        // On a true ack the act is logged, marked claimed locally, shown in the claim window and
        // refreshed without a resort; a false result changes nothing.
        Game.Rpc.ClaimCampaignAct(_entry.ActId).Then(ack =>
        {
            if(ack.Result)
            {
                AnalyticsContext.LogCampaignActFinishedEvent(_entry.ActId.Id);
                _entry.Status = CampaignItemStatus.CI_Claimed;
                Game.UI.GetTopWindow<CampaignActClaimWindow>(WindowId.CampaignActClaim).Open(_entry);
                OnActUpdated(_entry);
            }
        });
    }

    public void ActionButtonClick()
    {
        // Does nothing when the act has no internal action.
        if(_entry.InternalAction() != null)
        {
            _entry.InternalAction().Invoke();
        }
    }

    public void OpenFullView()
    {
        _isFullViewOpened = !_isFullViewOpened;
        // Raising MainImage makes the binding re-read it, which calls GetMainImage when the view
        // has just opened and yields null when it has just closed.
        RaisePropertyChanged("IsFullViewOpened");
        RaisePropertyChanged("MainImage");
        animController.OnFullInfoOpened(_isFullViewOpened);
    }

    /// <summary>
    /// Runs on every MainImage read while open; a null sprite never notifies the animation
    /// controller.
    /// </summary>
    private AsyncSprite GetMainImage()
    {
        var asyncSprite = AgeOfPhoenix.Client.System.Scripts.IconPreloader.LoadCampaignActImage(_entry);
        if(asyncSprite != null)
        {
            // Notifies at once if the sprite is ready or there is no live lifetime to subscribe
            // with; otherwise waits for the load, bounded by the lifetime.
            if(asyncSprite.IsReady || _lifetime == null || _lifetime.IsTerminated)
            {
                animController.OnImageLoaded();
            }
            else
            {
                asyncSprite.SubscribeOnLoaded(_lifetime, s => animController.OnImageLoaded());
            }
        }
        return asyncSprite;
    }
    
    public void OnParentTabDeactivated()
    {
        animController.OnClose();
    }
}
