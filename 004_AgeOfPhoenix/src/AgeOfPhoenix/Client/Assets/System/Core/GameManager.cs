/*
 * Two client-side managers keep local copies of server state and tell subscribers when that state
 * changes. The alliance shop manager holds shop items, purchase history and prestige points. It
 * updates items from pushed quantity changes, or by fetching the whole list again over RPC after a
 * successful buy or add. It raises lifetime-scoped signals after these updates. The boosters
 * manager keeps at most one active booster per boost kind: SetState rebuilds the set,
 * ApplyBoosterStateChanged patches it, and listeners are called after each patch. CanApplayBoost
 * reports through a callback, or defers to a confirmation popup, whether a new booster may be
 * applied over the active one.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using System.Collections.Generic;

namespace AgeOfPhoenix.Client.Assets.System.Core {
  public class ClientAllianceShopManager: AClientManager {
    private Utils.Signal _onPrestigePoinsChanged;
    private Utils.Signal _onItemsListChanged;
    private Utils.Signal<List<AllianceShopEvent>> _onEventListChanged;
    private List<AllianceShopItem> _shopItems;
    private List<AllianceShopEvent> _shopEvent;
    public ClientAllianceShopManager(Lifetime lifetime) {
      dao = lifetime;
      _shopItems = new List<AllianceShopItem>();
      _shopEvent = new List<AllianceShopEvent>();
      _onPrestigePoinsChanged = new Utils.Signal(lifetime);
      _onItemsListChanged = new Utils.Signal(lifetime);
      _onEventListChanged = new Utils.Signal<List<AllianceShopEvent>>(lifetime);
    }
    public ulong LoyaltyPoints {
    get { return Game.State.Inventory.LoyaltyPoints.Count; }
    }
    /// <summary>
    /// Set both by SetState and by OnPrestigePointsChanged, but only OnPrestigePointsChanged fires
    /// the prestige signal.
    /// </summary>
    public ulong PrestigePoints { get; private set; }
    public List<AllianceShopItem> ShopItems {
      get {
        // Hides limited items whose quantity is zero, while unlimited items are shown at any
        // quantity. A limited item with Quantity 0 is dropped and an unlimited one with Quantity 0
        // is kept. Each call builds a new list, so edits to it do not reach _shopItems.
        return _shopItems.Where(item => item.Quantity > 0 || !item.IsLimited).ToList();
      }
    }
    public List<AllianceShopItem> StoreItems {
      get {
        // Keeps limited items even at zero quantity, so a limited item with stock appears in both
        // this list and ShopItems.
        return _shopItems.Where(item => item.IsLimited).ToList();
      }
    }
    public List<AllianceShopEvent> History {
      // Returns the live list, which GetHistory swaps for a new one rather than changing in place.
      get { return _shopEvent; }
    }

    public void ListenOnPrestigePoinsChanged(Lifetime lifetime, Action action) {
      _onPrestigePoinsChanged.Subscribe(lifetime, action);
    }
    public void ListenOnShopItemsChanged(Lifetime lifetime, Action action) {
      _onItemsListChanged.Subscribe(lifetime, action);
    }
    public void ListenOnShopHistoryChanged(Lifetime lifetime, Action<List<AllianceShopEvent>> action) {
      _onEventListChanged.Subscribe(lifetime, action);
    }
    public void OnPrestigePointsChanged(PrestigePoints point) {
      PrestigePoints = point.Amount;
      _onPrestigePoinsChanged.Fire();
    }
    public void OnAllianceShopItemsQuantityChanged(AllianceShopItem newItem) {
      // Upsert by ItemId: a known item is replaced at its existing position, and an unknown id is
      // appended at the end.
      var index = _shopItems.FindIndex(i => i.ItemId == newItem.ItemId);
      if (index < 0) {
        _shopItems.Add(newItem);
      }
      else {
        _shopItems[index] = newItem;
      }
      _onItemsListChanged.Fire();
    }
    public void BuyItems(string itemId, ulong count) {
      var itemBuy = new AllianceShopItemBought {
        ItemId = itemId,
        Quantity = count
      };
      // On success the full item list is fetched again rather than patched locally. On failure the
      // server's message id is shown and local items stay unchanged.
      Game.Rpc.BuyAllianceShopItems(itemBuy).Then(res => {
          if (res.Result) {
            UpdateShopItems();
          }
          else {
            Game.UI.Manager.ShowError(res.ErrorMessageId);
          }
        }
      );
    }
    public void AddItemsToAllianceShop(string itemId, ulong count) {
      var itemBuy = new ItemAddedToAlianceShop {
        ItemId = itemId,
        Quantity = count
      };
      Game.Rpc.AddAllianceShopItems(itemBuy).Then(res => {
          if (res.Result) {
            UpdateShopItems();
          }
          else {
            Game.UI.Manager.ShowError(res.ErrorMessageId);
          }
        }
      );
    }
    public void UpdateShopItems() {
      Game.Rpc.GetAllianceShopItems(MelteLio.StrategyX.Common.Api.Void.Instance).Then(res => {
        // Replaces the list object, so lists returned earlier by ShopItems or StoreItems keep the
        // old contents.
        _shopItems = res.Items;
        _onItemsListChanged.Fire();
      });
    }
    public AllianceShopItem GetShopItem(string id) {
      // Returns null when no item has this id.
      return _shopItems.Find(i => i.ItemId == id);
    }
    /// <summary>
    /// Shop uses inventory loyalty points and Store uses prestige points. Any other kind falls back
    /// to loyalty points.
    /// </summary>
    public ulong GetPoints(AllianceShopKind kind) {
      switch (kind) {
        case AllianceShopKind.Shop:
          return LoyaltyPoints;
        case AllianceShopKind.Store:
          return PrestigePoints;
        default:
          return LoyaltyPoints;
      }
    }
    public void GetHistory() {
      Game.Rpc.GetAllianceShopHistory(MelteLio.StrategyX.Common.Api.Void.Instance).Then(res => {
        _shopEvent = res.Events;
        _onEventListChanged.Fire(_shopEvent);
      });
    }
    public void SetState(ulong stateAlliancePrestigePoints) {
      // Snapshot assignment that fires no signal, unlike OnPrestigePointsChanged.
      PrestigePoints = stateAlliancePrestigePoints;
    }
  }
  public class ClientBoostersManager {
    private readonly Lifetime _lifetime;
    private readonly  Dictionary<BoostKind, ActiveBoosterCardData> _activeBoosts = new Dictionary<BoostKind, ActiveBoosterCardData>();
    private readonly List<Action<ActiveBoosterCardData>> _boosterListeners = new List<Action<ActiveBoosterCardData>>();

    public ClientBoostersManager(Lifetime lifetime) {
      _lifetime = lifetime;
    }

    public void SubscribeMarkerChanged(Lifetime lifetime, Action<ActiveBoosterCardData> action) {
      // The listener stays registered only while both the manager's and the subscriber's lifetimes
      // are alive.
      var lifetimeIntersection = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
      _boosterListeners.Add(lifetimeIntersection, action);
    }
    private void OnMarkerChanged(ActiveBoosterCardData data) {
      // Iterates a snapshot so callbacks that add or remove listeners do not disturb the loop.
      // Each exception is logged, so one failing listener does not stop the rest.
      foreach (var action in _boosterListeners.ToArray()) {
        try {
          action(data);
        }
        catch (Exception e) {
          Debug.LogException(e);
        }
      }
    }
    /// <summary>
    /// Returns the booster whose timer finishes earliest. With finish times 30 and 10 it returns
    /// the booster with 10. The strict comparison keeps the first one met on ties.
    /// </summary>
    public ActiveBoosterCardData GetMinActiveTimerBoost() {
      if (_activeBoosts == null || _activeBoosts.Count == 0) {
        return null;
      }
      TimerInfo maxTimerInfo  = null;
      ActiveBoosterCardData maxBooster = null;
      foreach (var activeBoost in _activeBoosts) {
        var timerInfo = Game.Timers.GetTimerInfo(activeBoost.Value.TimerId);
        if (maxTimerInfo == null || maxTimerInfo.FinishTime > timerInfo.FinishTime) {
          maxTimerInfo = timerInfo;
          maxBooster = activeBoost.Value;
        }
      }
      return maxBooster;
    }

    public TimerInfo GetMinActiveTimer() {
      if (GetMinActiveTimerBoost() == null) {
        return null;
      }
      // Calls GetMinActiveTimerBoost again, which repeats the scan. The result matches the null
      // check as long as the boosts do not change in between.
      return Game.Timers.GetTimerInfo(GetMinActiveTimerBoost().TimerId);

    }

    public ActiveBoosterCardData GetActiveBooster(BoostKind kind) {
      ActiveBoosterCardData data;
      // Returns null when no booster of this kind is active.
      _activeBoosts.TryGetValue(kind, out data);
      return data;
    }

    public void SetState(List<ActiveBoosterCardData> activeBoosters) {
      _activeBoosts.Clear();
      if (activeBoosters == null) {
        return;
      }
      foreach (var activeBooster in activeBoosters) {
        // Keyed by the booster descriptor's Kind. Dictionary.Add throws if two boosters in the
        // list share a kind.
        _activeBoosts.Add(Game.Data.GetBooster(activeBooster.BoosterId).Value.Kind, activeBooster);
      }
    }

    public void ApplyBoosterStateChanged(ActiveBoosterCardData booster) {
      var descriptor = Game.Data.GetBooster(booster.BoosterId);
      // A non-null TimerId means the booster is active, so it replaces any booster of the same
      // kind and is logged. The logged value is the descriptor Value divided by 1000, so 250
      // becomes 0.25 before ToPersentString. A null TimerId removes that kind.
      if (booster.TimerId != null) {
        _activeBoosts[descriptor.Value.Kind] = booster;
        AnalyticsContext.LogActiveBoosterChangedEvent(descriptor.Id, descriptor.Value.GetBoostName(), (descriptor.Value.Value / 1000f).ToPersentString());
      }
      else {
        _activeBoosts.Remove(descriptor.Value.Kind);
      }
      // Listeners are notified both when a booster is set and when it is removed.
      OnMarkerChanged(booster);
    }

    public void CanApplayBoost(ItemId itemId, Action<bool> callback) {
      var activeBooster = GetActiveBooster(Game.Data.GetBooster(itemId.CroppedId).Value.Kind);
      var decriptorBoost = Game.Data.GetBooster(itemId.CroppedId);
      // No active booster of this kind, so the new one is allowed at once.
      if (activeBooster == null) {
        callback?.Invoke(true);
        return;
      }
      var activeBoosterDescriptor = Game.Data.GetBooster(activeBooster.BoosterId);
      // Same Value as the active booster is also allowed without asking.
      if (activeBoosterDescriptor.Value.Value == decriptorBoost.Value.Value) {
        callback?.Invoke(true);
        return;
      }
      // Otherwise the popup receives the active booster and the callback, and the answer is left
      // to it.
      Game.UI.OpenPopup(AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupId.ApplyBoosterConfirmPopup, new ApplyBoosterConfirmContent.Data { BoosterCard = activeBooster, Callback = callback});
    }
  }
}
