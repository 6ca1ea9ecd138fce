/*
 * Drives one expandable category row in the boosters shop. The row shows the category's icon,
 * name, description, owned count, and any active booster with its timer. When opened, it fills a
 * child container with one widget per matching shop item. Init reads inventory, active-booster and
 * timer state and applies the open flag; setting CategoryIsOpened then rebuilds or hides the
 * children. Clicks and boost applications go back to the owning list through the two callbacks,
 * along with the row index, so the list can track the open category and its scroll position.
 */
using System;
using System.Linq;
using Binding;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.System.Scripts;

public class BoostersShopCategoriesItem : APropertyBindableBehaviour
{
    [SerializeField] private RectTransform _itemsContainer;
    [SerializeField] private GenericItemWidget _boostItemPrefab;

    private bool _categoryIsOpened;

    private BoostKind _boostKind;
    private ulong _count;
    private TimerInfo _timerInfo;
    private ActiveBoosterCardData _activeBooster;

    /// <summary>
    /// Both callbacks receive this row's index and kind; either may be null.
    /// </summary>
    private Action<int, BoostKind> _openCategoryAction;
    private Action<int, BoostKind> _applyBoostAction;

    private int _itemIndex;

    [Bindable]
    private AsyncSprite CategoryIcon
    {
        get
        {
            return IconPreloader.LoadIcon(_boostKind);
        }
    }

    [Bindable]
    private string CategoryName
    {
        get
        {
            string res;
            // A dedicated "_CategoryName" term is preferred; without one, the kind's "_Name" term
            // is used.
            if(!I2.Loc.LocalizationManager.TryGetTermTranslation(_boostKind + "_CategoryName", out res))
                res = ScriptLocalization.Get(_boostKind + "_Name");
            return res;
        }
    }

    [Bindable]
    private AsyncSprite CatgoryBackground
    {
        get
        {
            return IconPreloader.LoadBackground(_boostKind);
        }
    }

    [Bindable]
    public bool HaveActiveBoost
    {
        get
        {
            return (_activeBooster != null);
        }
    }

    [Bindable]
    private string CategoryDesc
    {
        get
        {
            // While a booster is active, the description comes from that booster's item instead of
            // the category.
            return _activeBooster != null ? new ItemId(_activeBooster.BoosterId).GetLocalizedDescription() : ScriptLocalization.Get(_boostKind + "_CategoryDesc");
        }
    }

    [Bindable]
    private bool ShowBoostCount
    {
        get
        {
            return _count != 0;
        }
    }

    [Bindable]
    private string BoostCount
    {
        get
        {
            return _count.ToCommaString();
        }
    }

    [Bindable]
    private AsyncSprite ActiveBoostIcon
    {
        get
        {
            return IconPreloader.LoadIcon(new ItemId(_activeBooster.BoosterId), false);
        }
    }

    [Bindable]
    private string ActiveBoostDesc
    {
        get
        {
            return Data.GetBooster(_activeBooster.BoosterId).GetLocalizedDescription();
        }
    }

    [Bindable]
    private float TimerProgress
    {
        get
        {
            // No timer means zero progress here and a "0" text below.
            return _timerInfo == null ? 0F : (float)_timerInfo.Progress(Game.TimeSource);
        }
    }

    [Bindable]
    private string TimerText
    {
        get
        {
            return _timerInfo == null ? "0" : _timerInfo.SecondsToFinish(Game.TimeSource.Now).ToTimeString(false);
        }
    }

    [Bindable]
    private bool IsDetailInfoOpen
    {
        get { return _categoryIsOpened; }
    }    
    
    [Bindable]
    public bool CategoryIsOpened
    {
        get { return _categoryIsOpened; }
        set
        { 
            // Every assignment, including one that repeats the current value, clears and refills
            // the child widgets.
            _categoryIsOpened = value;
            FillItems();
        }
    }

    public float GetItemSize()
    {
        // Closed rows use a fixed height of 300; open rows use 280 plus the container height, e.g.
        // a 966-high container gives 1246.
        return !_categoryIsOpened ? 300 : 280 + _itemsContainer.sizeDelta.y;
    }

    public void Init(int itemIndex,
                     BoostKind item,
                     bool isOpened,
                     Action<int, BoostKind> openCategoryAction,
                     Action<int, BoostKind> applyBoostAction)
    {
        _itemIndex = itemIndex;
        _boostKind = item;
        _openCategoryAction = openCategoryAction;
        _applyBoostAction = applyBoostAction;
        _count = State.Inventory.GetBoostsCountByKind(item);
        _activeBooster = State.Boosters.GetActiveBooster(item);
        if (_activeBooster != null)
        {
            _timerInfo = Timers.GetTimerInfo(_activeBooster.TimerId);
        }
        // Going through the property fills or hides the children before the bindings are made
        // ready.
        CategoryIsOpened = isOpened;

        MakeBindReadyAndRebindAll();
    }

    private void FillItems()
    {
        ClearContainer();
        if (_categoryIsOpened)
        {
            _itemsContainer.gameObject.SetActive(true);
            // Shop items qualify when their id starts with "Booster", they are enabled or the
            // player still holds some, and their booster kind matches this category.
            var shopItems = Data.GetAllShopItems().Where(si => si.Id.StartsWith("Booster") && (si.IsEnabled || !si.IsEnabled && State.Inventory.Get(si.Id) > 0) &&
                                                         Data.GetBooster(si.Id).Value.Kind == _boostKind).ToList();
            foreach (var item in shopItems)
            {
                var boostItem = _boostItemPrefab.InstantiatePrefab<GenericItemWidget>(_itemsContainer);
                boostItem.AutoApply = true;
                // The apply check runs asynchronously first. On success the owner is notified
                // before the purchase request is sent. A failed result shows its error, while a
                // successful one logs the purchase with the gold price and current gold.
                boostItem.BuyAndApplyAction = (itemId) => State.Boosters.CanApplayBoost(itemId, (res) =>
                    {
                        if (res)
                        {
                            if (_applyBoostAction != null)
                                _applyBoostAction(_itemIndex, _boostKind);

                            Rpc.BuyAndApplyItem(new InventoryItemId { Id = itemId.CroppedId })
                                .Then(result =>
                                      {
                                          if (!result.Result)
                                          {
                                              UI.Manager.ShowError(result.ErrorMessageId);
                                          }
                                          else
                                          {
                                              AnalyticsContext.LogItemBoughtEvent(item.GoldPrice, State.Inventory.Gold.Count, itemId.Kind, itemId.CroppedId);
                                          }
                                      });

                        }
                    });
                // Same flow as above for an item already owned, without the purchase analytics.
                boostItem.ApplyAction = (itemId) => State.Boosters.CanApplayBoost(itemId, (res) =>
                {
                    if (res)
                    {
                        if (_applyBoostAction != null)
                            _applyBoostAction(_itemIndex, _boostKind);

                        Rpc.ApplyItem(new InventoryItemId { Id = itemId.CroppedId })
                                        .Then(result =>
                                              {
                                                  if (!result.Result)
                                                  {
                                                      UI.Manager.ShowError(result.ErrorMessageId);
                                                  }
                                              });
                    }
                });
                boostItem.InitBooster(item);
                boostItem.MakeBindReadyAndRebindAll();
                boostItem.gameObject.SetActive(true);
            }

            // Height is 330 per item minus 12 per gap, e.g. three items give 3*330 - 12*2 = 966;
            // no items give 12.
            _itemsContainer.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, shopItems.Count() * 330 - 12 * (shopItems.Count() - 1));
        }
        else
        {
            _itemsContainer.gameObject.SetActive(false);
        }
    }

    private void ClearContainer()
    {
        // The component list is copied before destroying, and DestroyImmediate removes the
        // children at once, so the refill in the same frame starts from an empty container.
        foreach (var item in _itemsContainer.GetComponentsInChildren<GenericItemWidget>().ToList())
        {
            UnityEngine.Object.DestroyImmediate(item.gameObject);
        }

    }

    public void OpenCategory()
    {
        // The row toggles itself first, then reports to the owner.
        CategoryIsOpened = !CategoryIsOpened;

        if (_openCategoryAction != null)
            _openCategoryAction(_itemIndex, _boostKind);
    }
}
