/*
 * Shows the hospital's wounded troops as one slider row per unit type and turns the player's
 * selection into a heal request paid with resources or gold. When the tab activates it subscribes
 * to army changes. Each change re-reads the wounded and healing lists, rebuilds the rows and
 * rebinds. Moving any row's slider calls OnCounterChange, which sums all selections and asks the
 * requirements manager for time, gold and resource prices. It then narrows every row's slider
 * limit so the total stays within capacity. SelectAll fills rows in order up to capacity, and Heal
 * or HealForGold send the selected troops.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using UnityEngine;
using UnityEngine.UI;

public class Hospital_HealingTab : AnItemsTab
{
    [SerializeField]
    private Hospital_HealingTabItem _itemPrefab;
    [SerializeField]
    private TimerWidget _healingTimerProgressBar;

    /// <summary>
    /// Only OnCounterChange sets these from the requirement of the current selection; Renew does
    /// not clear them, so they keep their last values until a slider moves.
    /// </summary>
    private ulong _timeForHealInSec;
    private ulong _goldPriceForHeal;
    /// <summary>
    /// Renew recomputes this and _healingTotal as sums of troop amounts; _woundedSelected is the
    /// sum of every row's SelectedToHeal.
    /// </summary>
    private ulong _woundedTotal;
    private ulong _woundedSelected;
    private ulong _healingTotal;
    /// <summary>
    /// ShowResourcesRequirement sets these four costs, and ResetCost zeroes them.
    /// </summary>
    private ulong _foodCost;
	private ulong _lumebrCost;
	private ulong _ironCost;
	private ulong _stoneCost;
    /// <summary>
    /// Set on the first activation so that OnEnable schedules one more scroll reset at the end of
    /// the frame.
    /// </summary>
    private bool _needResetScroll;

    /// <summary>
    /// References to State.UserArmy's lists, taken in Renew; while they are null, ActivateCore does
    /// a full rebuild.
    /// </summary>
    private List<Troop> _woundedArmy;
    private List<Troop> _healingArmy;

    #region Bind properties
    [Bindable]
    string WoundedProgressLabel
    {
        // For example, 120 wounded with a capacity of 500 reads "120/500", with each number
        // comma-formatted.
        get { return string.Format("{0}/{1}", _woundedTotal.ToCommaString(), HospitalCapacity.ToCommaString()); }
    }

    [Bindable]
    float HospitalCapacity
    {
        // Read live from the boost bag each time a binding asks, so a capacity boost shows at the
        // next rebind.
        get { return State.BoostsBag.GetCurrentValue(BoostKind.HospitalCapacityValue); }
    }

    [Bindable]
    float WoundedTotal
    {
        get { return _woundedTotal; }
    }

    [Bindable]
    float WoundedTotalProgress
    {
        // Fraction of capacity in use; for example, 250 wounded of 1000 gives 0.25.
        get { return _woundedTotal/HospitalCapacity; }
    }

    [Bindable]
    float WoundedSelected
    {
        get { return _woundedSelected; }
    }

    [Bindable]
    string TimeForHeal
    {
        get { return _timeForHealInSec.ToTimeString(false); }
    }

    [Bindable]
    string GoldCostForHeal
    {
        get { return _goldPriceForHeal.ToCommaString(); }
    }

    [Bindable]
    bool HaveWounded
    {
        get { return _woundedTotal != 0; }
    }

    [Bindable]
    bool IsHealingProcess { get; set; }

    [Bindable]
    bool SelectAllBtnIsInteractable { get; set; }

    [Bindable]
    string TitleHealingCost
    {
        get
        {
            // While any troops are healing, the title shows the healing count through the
            // "TitleHealingProgress" key instead of the selected count.
            if (_healingTotal > 0)
            {
                return string.Format(I2.Loc.ScriptLocalization.Get("TitleHealingProgress"), _healingTotal.ToCommaString());
            }
            return string.Format(I2.Loc.ScriptLocalization.Get("TitleHealingCost"), _woundedSelected.ToCommaString());
        }
    }

    [Bindable]
    string TitleHealingProgress
    {
        get
        {
            return string.Format(I2.Loc.ScriptLocalization.Get("TitleHealingProgress"), _healingTotal.ToCommaString());
        }
    }

    [Bindable]
    string FoodCost
    {
        get { return _foodCost.ToResourceString(false); }
    }

    [Bindable]
	string LumberCost
    {
		get { return _lumebrCost.ToResourceString(false); }
    }

    [Bindable]
	string IronCost
    {
		get { return _ironCost.ToResourceString(false); }
    }

    [Bindable]
	string StoneCost
    {
		get { return _stoneCost.ToResourceString(false); }
    }

    /// <summary>
    /// Each Enough flag compares the current requirement with the player's stock; after ResetCost
    /// all costs are zero, so every flag reads true.
    /// </summary>
    [Bindable]
    bool FoodIsEnough
    {
        get { return _foodCost <= State.Inventory.GetResource(ResourceType.Food); }
    }

    [Bindable]
	bool LumberIsEnough
    {
		get { return _lumebrCost <= State.Inventory.GetResource(ResourceType.Wood); }
    }

    [Bindable]
	bool IronIsEnough
    {
		get { return _ironCost <= State.Inventory.GetResource(ResourceType.Iron); }
    }

    [Bindable]
	bool StoneIsEnough
    {
		get { return _stoneCost <= State.Inventory.GetResource(ResourceType.Stone); }
    }
    #endregion

    public override void Open()
    {
        OpenWindow();
    }

    /// <summary>
    /// Rebuilds when the lists were never read or the row amounts no longer match the wounded army;
    /// otherwise it only re-subscribes and rebinds the existing rows. In both cases the listener is
    /// tied to Lifetime.
    /// </summary>
    protected override void ActivateCore(object data)
    {
        if (_woundedArmy == null || _healingArmy == null || NeedRefresh())
        {
            ResetCost();
            State.UserArmy.ListenArmyChange(Lifetime, OnArmyChanged);
            // Calling the handler directly does the first fill without waiting for a change
            // notification.
            OnArmyChanged(null);

            // The scroll resets only on the first opening, so later rebuilds keep the player's
            // scroll position.
            if (IsFirstTimeOpened)
            {
                ResetScrollPosition();
                _needResetScroll = true;
                IsFirstTimeOpened = false;
            }
        }
        else
        {
            State.UserArmy.ListenArmyChange(Lifetime, OnArmyChanged);
            RebindAll();
        }
    }

    /// <summary>
    /// Consumes the flag so the end-of-frame scroll reset runs once, after the object becomes
    /// active again.
    /// </summary>
    void OnEnable()
    {
        if (_needResetScroll)
        {
            StartCoroutine(WaitEndFrameAndResetScrollPosition());
            _needResetScroll = false;
        }
    }

    /// <summary>
    /// Counts rows, inactive ones included. Each row holds wounded plus healing amounts (see
    /// FillArmyItems), so any healing troops make the two sums differ and force a rebuild.
    /// </summary>
    bool NeedRefresh()
    {
        var items = new List<Hospital_HealingTabItem>();
        _itemsContainer.GetComponentsInChildren(true, items);

        return items.Sum(t => (int)t.CurrentTroop.Amount) != State.UserArmy.WoundedArmy.Sum(t => (int)t.Amount);
    }

    void OnArmyChanged(CityArmyChangedNotification n)
    {
        // The timer is checked first so IsHealingProcess is current when Renew rebinds.
        CheckForHealTimer();

        Renew();
    }

    void CheckForHealTimer()
    {
        // Only the first HealTimer timer is used; if none exists the progress bar keeps its last
        // timer.
        var timer = Timers.GetAllTimers().Find(t => t.TimerKind == TimerKind.HealTimer);
        IsHealingProcess = timer != null;
        if (IsHealingProcess)
        {
            _healingTimerProgressBar.Initialize(timer.Id);
        }
    }

    /// <summary>
    /// _woundedSelected is reset here, but rows are initialized with their healing amount as
    /// selected, so the total reads zero until a slider moves.
    /// </summary>
    void Renew()
    {
        _woundedArmy = State.UserArmy.WoundedArmy;
        _healingArmy = State.UserArmy.HealingArmy;
        _woundedSelected = 0;
        _woundedTotal = 0;
        _woundedArmy.ForEach(t =>
        {
            _woundedTotal += t.Amount;
        });
        _healingTotal = 0;
        _healingArmy.ForEach(t =>
        {
            _healingTotal += t.Amount;
        });

        // Select-all is disabled when nobody is wounded.
        SelectAllBtnIsInteractable = _woundedTotal != 0;
        ClearContainer(_itemsContainer);
        FillArmyItems(_woundedArmy, _healingArmy);

        if (ReadyForBind)
        {
            RebindAll();
        }
        else
        {
            MakeBindReadyAndRebindAll();
        }
    }

    void FillArmyItems(List<Troop> wounded, List<Troop> healing)
    {
        // Wounded and healing entries of the same unit type merge into one row with the summed
        // amount; for example, 30 wounded and 20 healing of one type give a row of 50. Rows are
        // sorted by kind, then by tier.
        var union = wounded.Concat(healing).GroupBy(
                item => item.CombatUnitType, 
                (type, troops) => new Troop
                {
                    CombatUnitType = type,
                    Amount = (ulong)troops.Sum(troop => (int)troop.Amount)
                }
            ).OrderBy(a => a.CombatUnitType.Kind).ThenBy(a => a.CombatUnitType.GetTier());
        // OnContentItemInited is passed as the per-row callback.
        FillItems(_itemPrefab, union, OnContentItemInited);
    }

    void OnContentItemInited(Hospital_HealingTabItem item, Troop troop)
    {
        // Matching is by unit kind and tier, so each row picks the healing entry of its own tier.
        var healingTroop = _healingArmy.Find(ht => ht.CombatUnitType.Kind == troop.CombatUnitType.Kind && ht.CombatUnitType.GetTier() == troop.CombatUnitType.GetTier());
        item.Initialize(troop, healingTroop == null ? 0 : healingTroop.Amount);

        // Subscribing here ties every row's slider to the tab's total recalculation.
        item.OnCountChange += OnCounterChange;
    }

    /// <summary>
    /// Recomputes everything from all rows; the changed slider passed in is not read.
    /// </summary>
    void OnCounterChange(Slider lastChangedSlider)
    {
        _timeForHealInSec = 0;
        _goldPriceForHeal = 0;
        _woundedSelected = 0;
        var selectedTroops = GetSelectedTroops();

        // The generic GetComponentsInChildren skips inactive rows by default, unlike the call in
        // NeedRefresh.
        _itemsContainer.GetComponentsInChildren<Hospital_HealingTabItem>().ToList().ForEach(u => _woundedSelected += u.SelectedToHeal);

        // One call prices the whole selection at the current time, returning time, gold and the
        // resource list together.
        var requirement = Game.RequirementsManager.ValidateCombatUnitRequirementForHeal(selectedTroops, TimeSource.Now);
        _timeForHealInSec = requirement.TimeInSecs;
        _goldPriceForHeal = requirement.GoldPrice;
        ShowResourcesRequirement(requirement.ResourcePrice.Items);
        // Limits are set after the new total so each row can only grow by the room that is left.
        SetCountSlidersLimits();

        RebindAll();
    }

    /// <summary>
    /// Rows with nothing selected are left out, so an empty list means nothing to heal.
    /// </summary>
    List<Troop> GetSelectedTroops()
    {
        var resultTroops = new List<Troop>();
        _itemsContainer.GetComponentsInChildren<Hospital_HealingTabItem>().ToList().ForEach(u =>
        {
            if (u.SelectedToHeal > 0)
            {
                resultTroops.Add(new Troop(u.CurrentTroop.CombatUnitType, u.SelectedToHeal));
            }
        });

        return resultTroops;
    }

    void ShowResourcesRequirement(List<InventoryItem> inventoryList)
    {
        // All four costs are zeroed first, so kinds missing from the price list show no cost.
        ResetCost();

        foreach (var item in inventoryList)
        {
			switch (item.Kind)
            {
                case ItemKind.Food:
                    _foodCost = item.Count;
                    break;
                case ItemKind.Wood:
					_lumebrCost = item.Count;
                    break;
                case ItemKind.Iron:
					_ironCost = item.Count;
                    break;
                case ItemKind.Stone:
					_stoneCost = item.Count;
                    break;
                default:
                    break;
            }
        }
    }

    void ResetCost()
    {
        _foodCost = 0;
		_lumebrCost = 0;
		_ironCost = 0;
		_stoneCost = 0;
    }

    void SetCountSlidersLimits()
    {
        // Room left is the smaller of the wounded total and capacity, minus the amount already
        // selected. For example, 300 wounded, a capacity of 200 and 150 selected leave 50 for
        // every row.
        ulong remainCount = (ulong)Mathf.Min(_woundedTotal, HospitalCapacity) - _woundedSelected;
        _itemsContainer.GetComponentsInChildren<Hospital_HealingTabItem>().ToList().ForEach(u => u.SetSliderRightLimit(remainCount));
    }

    /// <summary>
    /// Fills rows in display order until capacity is used; for example, a capacity of 100 with rows
    /// of 60 and 70 selects 60, then 40.
    /// </summary>
    public void SelectAll()
    {
        ulong maxAmountToHeal = (ulong)HospitalCapacity;
        var uiItems = _itemsContainer.GetComponentsInChildren<Hospital_HealingTabItem>().ToList();

        // Passing each row's own amount as the room lifts its limit to the full row before
        // selections are set.
        uiItems.ForEach(u => u.SetSliderRightLimit(u.AmountToHeal));   

        foreach (var item in uiItems)
        {
            if (maxAmountToHeal > item.CurrentTroop.Amount)
            {
                item.SetSliderSelected(item.CurrentTroop.Amount);
                maxAmountToHeal -= item.CurrentTroop.Amount;
            }
            else if (maxAmountToHeal > 0)
            {
                item.SetSliderSelected(maxAmountToHeal);
                maxAmountToHeal = 0;
            }
            else
            {
                item.SetSliderSelected(0);
            }
        }

        // Each limit is then recomputed with the row's selection as the room. For example, a row
        // of 70 with 40 selected gets a limit of 70, while a row of 100 with 0 selected gets 0.
        uiItems.ForEach(u => u.SetSliderRightLimit(u.SelectedToHeal));
    }

    /// <summary>
    /// Sends the selection for a heal paid with resources and logs it; with no selection nothing is
    /// sent.
    /// </summary>
    public void Heal()
    {
        MultipleTroopsRequest request = new MultipleTroopsRequest();
        request.Troops = GetSelectedTroops();
        if (request.Troops.Count == 0)
        {
            return;
        }

        InputEventScript.HealTroops(request, ActionKind.ForResources);
        SendAnalytics(request.Troops, ActionKind.ForResources);
    }

    /// <summary>
    /// Same as Heal, but the request is paid with gold.
    /// </summary>
    public void HealForGold()
    {
        MultipleTroopsRequest request = new MultipleTroopsRequest();
        request.Troops = GetSelectedTroops();
        if (request.Troops.Count == 0)
        {
            return;
        }

        InputEventScript.HealTroops(request, ActionKind.ForGold);
        SendAnalytics(request.Troops, ActionKind.ForGold);
    }

    /// <summary>
    /// Logs one analytics event per selected unit type, with its count, kind and tier.
    /// </summary>
    void SendAnalytics(List<Troop> troops, ActionKind actionKind)
    {
        troops.ForEach(item => AnalyticsContext.LogArmyEvent(
            eventName: "E_ArmyHeal",
            count: item.Amount,
            kind: item.CombatUnitType.Kind,
            tier: item.CombatUnitType.GetTier(),
            actionKind: actionKind));
    }

    /// <summary>
    /// Each resource click opens the shop on that resource only when the current cost exceeds
    /// stock; otherwise it does nothing.
    /// </summary>
    public void OnFoodClick()
    {
        if (!FoodIsEnough)
        {
            ((PurchaseShopItemsTab)UI.Manager.GetTab(WindowId.PurchaseShopItems)).Open(ResourceType.Food);
        }
    }

    public void OnWoodClick()
    {
		if (!LumberIsEnough)
        {
			((PurchaseShopItemsTab)UI.Manager.GetTab(WindowId.PurchaseShopItems)).Open(ResourceType.Wood);
        }
    }

    public void OnStoneClick()
    {
		if (!StoneIsEnough)
        {
			((PurchaseShopItemsTab)UI.Manager.GetTab(WindowId.PurchaseShopItems)).Open(ResourceType.Stone);
        }
    }

    public void OnIronClick()
    {
		if (!IronIsEnough)
        {
			((PurchaseShopItemsTab)UI.Manager.GetTab(WindowId.PurchaseShopItems)).Open(ResourceType.Iron);
        }
    }
}
