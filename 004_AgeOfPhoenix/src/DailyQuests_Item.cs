/*
 * One row in the daily quest list, bound to a DailyQuestInfo. Init destroys the row for collected
 * or expired quests. Otherwise it maps the quest state to a button state and rebinds the
 * [Bindable] properties. Start and Claim call the server, and Boost opens the shop for the quest
 * timer. Toggling the row rebuilds its reward lines from the quest's reward container.
 */
using System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.System.Audio;

public class DailyQuests_Item : APropertyBindableBehaviour
{
    /// <summary>
    /// FillInfo maps available, started and completed quests to Start, Boost and Claim; it never
    /// assigns Disable.
    /// </summary>
    private enum QuestButtonState
    {
        Start,
        Boost,
        Claim,
        Disable
    }

    /// <summary>
    /// This is public so the tab can find a row by quest id.
    /// </summary>
    public DailyQuestInfo _questInfo;

    [SerializeField]
    private Transform _itemsContainer;
    public DailyQuests_RewardLine _rewardItem;
    private bool _rewardIsVisible;

    QuestButtonState _questButtonState;

    [Bindable]
    private string QuestName
    {
        get { return ScriptLocalization.Get(_questInfo.LocalizationKey); }
    }

    [Bindable]
    private string QuestType
    {
        get { return _questInfo.QuestRarity.GetLocalizedName(); }
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    private Enum QuestTypeForImage
    {
        get { return _questInfo.QuestRarity; }
    }

    [Bindable]
    private string QuestDuration
    {
        get { return _questInfo.DurationInSeconds.ToTimeString(); }
    }

    [Bindable]
    private bool RewardPanelIsVisible
    {
        get { return _rewardIsVisible; }
    }

    [Bindable]
    private bool QuestInProgress
    {
        get { return _questButtonState == QuestButtonState.Boost; }
    }

    [Bindable]
    private bool ButtonStartIsEnable
    {
        // Start is enabled only while no quest of the same kind is active.
        get { return !Game.State.DailyQuests.HaveActiveQuestForKind(_questInfo.QuestKind); }
    }

    [Bindable(ReturnType = typeof(QuestButtonState))]
    private Enum ButtonState // состояние нашей кнопки на этой линии
    {
        get { return _questButtonState; }
    }

    [Bindable]
    private string QuestTimeRemain
    {
        // With no quest info or no timer, the text is empty.
        get { return _questInfo?.TimerId == null ? String.Empty : _questInfo.TimerId.ToTimerStr(); }
    }

    [Bindable]
    private float QuestProgress
    {
        get
        {
            if (_questInfo?.TimerId == null)
                return 0;

            var timerInfo = Game.Timers.GetTimerInfo(_questInfo.TimerId);

            // A percentage becomes a 0..1 fill; for example, 40 gives 0.4. A missing timer gives
            // 0.
            return timerInfo == null ? 0 : timerInfo.PercentsCompleted(Game.TimeSource) * 0.01f;
        }
    }

    [Bindable]
    private Quaternion RotateOpenStatusIcon
    {
        get
        {
            var rot = Quaternion.identity;
            // The status arrow turns -90 degrees about z while the reward panel is open.
            rot.eulerAngles = new Vector3(0f, 0f, _rewardIsVisible ? -90 : 0);
            return rot;
        }
    }


    /// <summary>
    /// This only stores the info; unlike Init, it neither maps the state nor rebinds.
    /// </summary>
    public DailyQuestInfo QuestInfo
    {
        set { _questInfo = value; }
    }

    public void Init(DailyQuestInfo questInfo)
    {
        _questInfo = questInfo;
        
        // Destroy takes effect at the end of the frame, so the return is what skips binding a row
        // that is going away.
        if (_questInfo.QuestState == DailyQuestState.QuestCollectedState || _questInfo.QuestState == DailyQuestState.QuestExpiredState)
        {
            Destroy(gameObject);
            return;
        }

        FillInfo();
        MakeBindReadyAndRebindAll();
    }

    private void FillInfo()
    {
        // Other states leave _questButtonState at its previous value.
        switch (_questInfo.QuestState)
        {
            case DailyQuestState.QuestAvailableState:
                _questButtonState = QuestButtonState.Start;
                break;
            case DailyQuestState.QuestStartedState:
                _questButtonState = QuestButtonState.Boost;
                break;
            case DailyQuestState.QuestCompletedState:
                _questButtonState = QuestButtonState.Claim;
                break;
        }
    }

    public void StartClick()
    {
        // The request is not awaited. The sound plays only once the server acknowledges.
        Game.Rpc.StartDailyQuest(new DailyQuestId(_questInfo.QuestId.Id)).Then(ack =>
        {
            Game.Audio.Play(AudioId.QuestStartButton);
        });
        // With VIP auto-finish, the row switches to Claim locally right away, without waiting for
        // the server.
        if (Game.State.VipStatusManager.CanAutoFinishQuest(_questInfo.QuestKind))
        {
            _questInfo.QuestState = DailyQuestState.QuestCompletedState;
            FillInfo();
            MakeBindReadyAndRebindAll();
        }
    }

    public void BoostClick()
    {
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(_questInfo.TimerId);
    }

    public void ClaimClick()
    {
        // The row is destroyed at once, whatever the server replies.
        Game.Rpc.CollectDailyQuest(new DailyQuestId(_questInfo.QuestId.Id));

        Destroy(gameObject);
    }

    public void OnItemClick_ShowOrHideRewardPanel()
    {
        _rewardIsVisible = !_rewardIsVisible;
        // Reward lines are rebuilt on every open. Closing only flips the flag, which the bindings
        // use to hide the panel.
        if (_rewardIsVisible)
        {
            ClearRwardsContainer(_itemsContainer);
            AnItemsPanel.FillItems(_itemsContainer, _rewardItem, _questInfo.RewardContainer.Items, OnFilledRewardItem);
        }
            
        RebindAll();
    }

    private void OnFilledRewardItem(DailyQuests_RewardLine rewardLine, InventoryItem item)
    {
        rewardLine.Item = item;
    }

    private void ClearRwardsContainer(Transform container)
    {
        var items = container.GetComponentsInChildren<DailyQuests_RewardLine>();
        for (var i = 0; i < items.Length; i++)
        {
            // Deactivating first hides old lines at once, because Destroy is deferred to the end
            // of the frame and new lines are added in the same frame.
            items[i].gameObject.SetActive(false);
            Destroy(items[i].gameObject);
        }
    }

    public System.Type GetMyType()
    {
        return GetType();
    }
}
