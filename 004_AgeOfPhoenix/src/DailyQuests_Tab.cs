using System;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using I2.Loc;
using Object = UnityEngine.Object;
using Binding;

/// <summary>
/// Shows one quest kind, chosen in the inspector, as rows and picks one of four tab states.
/// ActivateCore subscribes to list refreshes, status changes and timer changes for the tab's
/// Lifetime, then fills the list. FillQuests reloads quests from game state, drops collected ones,
/// sorts them and rebuilds the rows. CheckStateAndRebind then spawns the boost card when the kind
/// has no quests. A status change re-inits only the matching row, while a finished timer past the
/// reset time refills everything.
/// </summary>
public class DailyQuests_Tab : AnItemsTab
{
    public enum DailyQuestTabState
    {
        HaveQuests, // first tab, where have quests
        HaveNotQuests, // second tab, where you have no quests, but have Boost card
        NotInAlliance, // title tab says that you should be in alliance, if you want to get alliance quests
        /// <summary>
        /// Shown for the premium kind when VIP status is inactive and the kind has no quests.
        /// </summary>
        HaveNotVIPStatus,
    }

    [SerializeField, Header("Tab kind")]
    private DailyQuestKind _questsKind;
    [SerializeField, Space(10)]
    private DailyQuests_Item _itemPrefab;
    [SerializeField]
    private Transform _itemCardContainer; // contains boost card
    [SerializeField]
    private GenericItemWidget _itemCardPrefab; // card, that you get free boost

    private GenericItemWidget _itemCardRefresh;

    [Bindable(ReturnType = typeof(DailyQuestTabState))]
    private Enum TabState
    {
        // The checks run in order, so having quests wins over the VIP and alliance checks. For
        // example, an alliance kind with no quests and no alliance gives NotInAlliance.
        get
        {
            if (Game.State.DailyQuests.HaveQuestsByKind(_questsKind))
            {
                return DailyQuestTabState.HaveQuests;
            }

            if (_questsKind == DailyQuestKind.PremiumQuest && !Game.State.VipStatusManager.VipStatusIsActive)
            {
                return DailyQuestTabState.HaveNotVIPStatus;
            }

            if (_questsKind == DailyQuestKind.AllianceQuest && Game.State.AlliancesManager.UserAllianceInfo == null)
            {
                return DailyQuestTabState.NotInAlliance;
            }

            return DailyQuestTabState.HaveNotQuests;
        }
    }

    [Bindable]
    private string RefreshTimerText
    {
        get { return Game.State.DailyQuests.ResetTime.ToLocalTimeString(); }// time when we get new quests
    }

    [Bindable]
    private string TextWithBoostName(string localeId)
    {
        return string.Format(ScriptLocalization.Get(localeId),
            $"<color=#F1E2B4FF>{new ItemId(GetBoostCard()).GetLocalizedName()}</color>");
    }

    public override void Open()
    {
        OpenWindow(null);
    }

    private long _lastChanges;
    private List<DailyQuestInfo> _questsList = new List<DailyQuestInfo>();

    protected override void ActivateCore(object data)
    {
        // The listeners are scoped to Lifetime and end with it.
        Game.State.DailyQuests.ListenQuestsListRefreshed(Lifetime, FillQuests);
        Game.State.DailyQuests.ListenQuestStatusChange(Lifetime, OnQuestStatusChanged);
        Game.Timers.ListenTimerChange(Lifetime, OnDailyQuestTimerChange);
       
        
        if (TabState.Equals(DailyQuestTabState.HaveNotQuests))
        {
            InitBoostCard();
        }
        
        FillQuests();
        MakeBindReadyAndRebindAll();
    }

    private void OnQuestStatusChanged(DailyQuestInfo quest)
    {
        // Each tab handles only its own quest kind.
        if (quest.QuestKind != _questsKind)
        {
            return;
        }
      
        List<DailyQuests_Item> list = new List<DailyQuests_Item>();
        // Only active rows are collected, since includeInactive is not set.
        _itemsContainer.GetComponentsInChildren(list);
    
        var item = list.Find(i => i._questInfo.QuestId.Id == quest.QuestId.Id);
        if (item != null)
        {
            // Init may destroy this row when the quest is collected or expired. Destruction is
            // deferred, so the row stays in the list for the loop below.
            item.Init(quest);
        }

        // Every row is rebound because ButtonStartIsEnable depends on the other quests of the same
        // kind.
        list.ForEach(i =>
        {
            if (i != null)
            {
                i.MakeBindReadyAndRebindAll();
            }
        });

        CheckStateAndRebind();
    }

    private void CheckStateAndRebind()
    {
        if (TabState.Equals(DailyQuestTabState.HaveNotQuests))
        {
            InitBoostCard();
        }
        RebindAll();
    }

    public override uint GetNotificationsCount()
    {
        return (uint)Game.State.DailyQuests.GetCountQuestsByKind(_questsKind);
    }
    public override uint GetCompletedNotificationsCount()
    {
        return (uint)Game.State.DailyQuests.GetCountCompletedQuestsByKind(_questsKind);
    }

    private void FillQuests() 
    {
        _lastChanges = Game.State.DailyQuests.GetLastChanges(_questsKind);

        _questsList = Game.State.DailyQuests.GetDailyQuests(_questsKind);

        // Expired quests stay in the list, but their rows destroy themselves in Init.
        _questsList.RemoveAll(q => q.QuestState == DailyQuestState.QuestCollectedState);
        _questsList.Sort(SortByState);

        ClearContainer(_itemsContainer);
        FillItems(_itemsContainer, _itemPrefab, _questsList, (item, questInfo) =>
        {
            item.Init(questInfo);
        });

        CheckStateAndRebind();
    }

    /// <summary>
    /// Sorts by descending state value, then by descending id. For example, two quests in the same
    /// state with ids 5 and 8 put 8 first. The order of states follows their enum numbers.
    /// </summary>
    private int SortByState(DailyQuestInfo q1, DailyQuestInfo q2)
    {
        var result = ((int)q2.QuestState).CompareTo((int) q1.QuestState);
        return result != 0 ? result : q2.QuestId.Id.CompareTo(q1.QuestId.Id);
    }

    private void OnDailyQuestTimerChange(TimerId timerId, TimerManager.TimerAction timerAction)
    {
        if (_questsList != null)
        {
            // Refills only when a timer finishes once the reset time has been reached; seconds are
            // compared against zero.
            if (new LocalTicks(Game.State.DailyQuests.ResetTime).Subtract(Game.TimeSource.Now).TotalSeconds <= 0 &&
                 timerAction == TimerManager.TimerAction.Finished)
            {
               
                _questsList = null;
                FillQuests();
            }
        }
    }

    private void InitBoostCard()
    {
        if (_itemCardRefresh != null)
        {
            // DestroyImmediate removes the old card before the new one is instantiated into the
            // same container.
            DestroyImmediate(_itemCardRefresh.gameObject);
        }

        _itemCardRefresh = Instantiate(_itemCardPrefab, _itemCardContainer, false);

        if (_itemCardRefresh != null)
        {
            // Stretched anchors with zero offsets make the card fill its container exactly.
            var transform = _itemCardRefresh.GetComponent<RectTransform>();
            transform.anchorMax = Vector2.one;
            transform.anchorMin = Vector2.zero;

            transform.offsetMax = Vector2.zero;
            transform.offsetMin = Vector2.zero;
        }

        // The inventory entry is looked up by the ItemKind name, and its CroppedId selects the
        // shop item shown on the card.
        var inventoryItem = Game.State.Inventory.GetEx(GetBoostCard().ToString());
        var shopItem = Game.Data.GetShopItemById(inventoryItem.CroppedId);

        _itemCardRefresh.Init(shopItem, true);
        _itemCardRefresh.AutoApply = true;
        _itemCardRefresh.gameObject.SetActive(true);
        _itemCardRefresh.MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Alliance and premium quests each have their own refresh card; every other kind uses the
    /// daily one.
    /// </summary>
    private ItemKind GetBoostCard()
    {
        if (_questsKind == DailyQuestKind.AllianceQuest)
            return ItemKind.CardRefreshClanQuest;

        if (_questsKind == DailyQuestKind.PremiumQuest)
            return ItemKind.CardRefreshVipQuest;

        return ItemKind.CardRefreshDailyQuest;
    }

    public void OpenVipStatus()
    {
        Game.UI.GetTab(WindowId.VipStatusInfo).Open();
    }

    public void OpenCreateAlliance()
    {
        Game.UI.GetTab<Alliance_CreateTab>(WindowId.AllianceCreate).Open();
    }
}
