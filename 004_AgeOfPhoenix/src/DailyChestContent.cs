/*
 * Daily chest popup: on show it reads the chest state and either asks the server to open a
 * claimable chest and lists the returned items, or shows a countdown and waits for the chest state
 * to change. VisiblePanel selects which panel is visible: none while the open request is pending,
 * then rewardPanel or timerPanel. Each reward item is logged to analytics unless it is a transport
 * unit. Closing hides the reward widgets and raises the static OnDailyChestPopUpHide before the
 * base close.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class DailyChestContent : PopupContent
{
    /// <summary>
    /// Raised by every CloseSelf on this popup, including the one reached from ClosePopUp.
    /// </summary>
    public static Action OnDailyChestPopUpHide;

    private enum EVisiblePanel
    {
        none,
        rewardPanel,
        timerPanel
    }

    [SerializeField]
    private Transform _itemsContent;
    [SerializeField]
    private DailyRewardItemWidget _itemPrefab;

    private List<InventoryItem> reward;
    private List<DailyRewardItemWidget> rewardWidgetList;
    /// <summary>
    /// Starts true and is cleared by the first chest change, so later changes are ignored by this
    /// instance.
    /// </summary>
    private bool _listenChanges = true;

    private LokiChestState _chestState;
    private EVisiblePanel _visiblePanel;

    [Bindable]
    private bool CanClaimChest { get { return _chestState.CanClaim; } }

    [Bindable]
    private string OpenTimerText
    {
        // Returns "0" when there is no state or no open timer.
        get { return _chestState == null || _chestState.OpenTimer == null ? "0" : _chestState.OpenTimer.ToTimeString(); }
    }

    [Bindable]
    private Enum VisiblePanel
    {
        get { return _visiblePanel; }
    }

    protected override void Show(object data)
    {
        _chestState = Game.State.ChestManager.ChestState;

        reward = new List<InventoryItem>();
        rewardWidgetList = new List<DailyRewardItemWidget>();

        InitContent();

        base.Show(data);
    }

    private void InitContent()
    {
        // Reset so that a pending open request shows neither panel until ShowReward answers.
        _visiblePanel = EVisiblePanel.none;
        
        if(_chestState.CanClaim)
        {
            Game.Rpc.OpenLokiChest(MelteLio.StrategyX.Common.Api.Void.Instance).Then(ShowReward);
        }
        else
        {
            _visiblePanel = EVisiblePanel.timerPanel;
            // The subscription ends when the popup closes or is covered; a later show subscribes again.
            Game.State.ChestManager.ListenScoutChestChange(LifetimeDefinition.Lifetime, OnLokiChestChanged);
        }

        RebindAll();
    }

    private void OnLokiChestChanged(LokiChestState chestState)
    {
        if(_listenChanges == false)
            return;

        _listenChanges = false;
        
        _chestState = chestState;
        // InitContent runs again with the new state, so a chest that has become claimable is
        // opened at once.
        InitContent();
        RebindAll();
    }

    private void ShowReward(LootAck result)
    {
        ClearContent();

        _visiblePanel = EVisiblePanel.rewardPanel;

        // With no result the reward panel still shows, but empty, and no analytics are sent.
        if(result.Result == null)
        {
            RebindAll();
            return;
        }

        reward = result.Result.Items;

        foreach(var item in result.Result.Items)
        {
            var itemWidget = Instantiate(_itemPrefab);
            itemWidget.transform.SetParent(_itemsContent, false);
            itemWidget.Init(item);
            itemWidget.MakeBindReadyAndRebindAll();
            itemWidget.gameObject.SetActive(true);
            itemWidget.Show();

            rewardWidgetList.Add(itemWidget);
        }

        RebindAll();

        SendAnalytics(result.Result.Items);
    }

    private void SendAnalytics(List<InventoryItem> items)
    {
        items.ForEach(item =>
        {
            if(item.Kind.ToCombatUnitKind() != CombatUnitKind.Transport)
                AnalyticsContext.LogArmyEvent("E_ArmyFromChest", item.Count, item.Kind.ToCombatUnitKind(), (int)item.Number);
        });
    }

    private void ClearContent()
    {
        foreach(Transform obj in _itemsContent)
        {
            obj.gameObject.SetActive(false);
            Destroy(obj.gameObject);
        }
    }

    public override void OnBackClick()
    {
        // Back is ignored while the held chest state reports a claimable chest, so the popup
        // cannot be dismissed that way before claiming.
        if(CanClaimChest)
            return;

        base.OnBackClick();
    }

    public void ClosePopUp()
    {
        foreach(var item in rewardWidgetList)
        {
            item.Hide();
        }

        reward = null;

        CloseSelf();
    }

    public override void CloseSelf()
    {
        if(OnDailyChestPopUpHide != null)
            OnDailyChestPopUpHide();

        base.CloseSelf();
    }
}
