/*
 * Lists the player's dead troops as one row per troop type, lets the user choose how many of each
 * to bring back, and sends the chosen troops in one resurrect request. Activation subscribes to
 * army changes and rebuilds every row through Renew, which also recomputes the total dead count.
 * Each row's count change calls back into OnSliderChanged, which re-sums the selected count and
 * gold cost from all rows. Resurrect reads the rows' current selections, so it works from the rows
 * built by the latest Renew.
 */
using System.Collections.Generic;
using System.Linq;

using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;

using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;

using UnityEngine;

using Binding;
using AgeOfPhoenix.Client.System.Scripts;


public class Hospital_ResurrectionTab : AnItemsTab
{
    [SerializeField]
    private Hospital_ResurrectionTabItem _itemPrefab;
    private List<Troop> deadArmy;
    /// <summary>
    /// Sum of dead troop amounts over all rows, rebuilt by Renew through OnItemInited;
    /// countSelected and costInGold are instead re-summed from the rows on each count change.
    /// </summary>
    private ulong countTotal;
    private ulong countSelected;
    private ulong costInGold;

    /// <summary>
    /// Set on the first activation so that the next OnEnable resets the scroll position once.
    /// </summary>
    private bool _needResetScroll;

    private List<Hospital_ResurrectionTabItem> _units = new List<Hospital_ResurrectionTabItem>();

    [Bindable]
    private bool HaveWarriorsForRessurection
    {
        get
        {
            return countTotal != 0;
        }
    }

    [Bindable]
    private string SelectedAndTotalLabel
    {
        get
        {
            return string.Format("{0}/{1}",
                                countSelected.ToCommaString(),
                                countTotal.ToCommaString());
        }
    }

    [Bindable]
    private string GoldCostLabel
    {
        get
        {
            return costInGold.ToCommaString();
        }
    }

    [Bindable]
    private float SelectedProgress
    {
        get
        {
            return (float)countSelected / countTotal;
        }
    }

    [Bindable]
    private bool IsBuilding
    {
        get
        {
            return ParentWindow.WindowType == TutorialWindowKind.Hospital;
        }
    }

    protected override void ActivateCore(object data)
    {
        if (IsFirstTimeOpened)
        {
            _needResetScroll = true;
            IsFirstTimeOpened = false;
        }

        // The subscription ends with Lifetime; each army change rebuilds every row and resets the
        // summed selection and cost to zero.
        State.UserArmy.ListenArmyChange(Lifetime, notification => Renew());
        Renew();
    }

    void OnEnable()
    {
        if(_needResetScroll)
        {
            StartCoroutine(WaitEndFrameAndResetScrollPosition(true));
            _needResetScroll = false;
        }
    }

    private void Renew()
    {

        countTotal = 0;
        countSelected = 0;
        costInGold = 0;

        deadArmy = State.UserArmy.DeadArmy;
        // Rows are grouped by unit kind and ordered by tier within each kind.
        deadArmy = deadArmy.OrderBy(t => t.CombatUnitType.Kind).ThenBy(t => t.CombatUnitType.GetTier()).ToList();

        _units.Clear();

        // The counters are zeroed above because OnItemInited adds each row's amount to countTotal
        // as FillItems creates that row.
        ClearContainer(_itemsContainer);
        FillItems(_itemsContainer, _itemPrefab, deadArmy, OnItemInited);

        RebindAll();
    }

    private void OnItemInited(Hospital_ResurrectionTabItem item, Troop troop)
    {
        // The price is asked for a batch of 100 units of this type and scaled by 0.01 to get a
        // per-unit cost, so a batch priced at 250 gold gives 2.5 gold per unit.
        ValidationResult result = Game.RequirementsManager.ValidateCombatUnitRequirementForResurrect(new List<Troop> { new Troop(troop.CombatUnitType, 100) }, TimeSource.Now);
        float costInGold = result.GoldPrice * 0.01f;
        item.Initialize(troop, costInGold);
        // Each row reports its count changes here so the tab's totals stay summed from all rows.
        item.OnCountChange += OnSliderChanged;

        _units.Add(item);
        countTotal += troop.Amount;
    }

    private void OnSliderChanged()
    {
        countSelected = 0;
        costInGold = 0;

        // The totals are recomputed from scratch rather than adjusted by the change, so they stay
        // correct whichever row changed.
        _units.ForEach(u =>
        {
            countSelected += u.SelectedToResurrect;
            costInGold += u.TotalCostToResurrectInGold;
        });

        RebindAll();
    }

    public void SelectAll()
    {
        _units.ForEach(u =>
        {
            u.SelectAll();
        });
        RebindAll();
    }

    public void Resurrect()
    {
        MultipleTroopsRequest request = new MultipleTroopsRequest();
        List<Troop> listSelected = new List<Troop>();
        _units.ForEach(u =>
        {
            // Every row adds an entry, including troop types with nothing selected.
            listSelected.Add(new Troop(u.CurrentTroop.CombatUnitType, u.SelectedToResurrect));
        });

        ulong count = 0;
        listSelected.ForEach(ls =>
        {
             count += ls.Amount;
        });

        // When the selections add up to zero, neither the request nor the analytics are sent.
        if (count == 0)
        {
            return;
        }

        request.Troops = listSelected;
        InputEventScript.ResurectTroops(request);
        SendAnalytics(request.Troops, ActionKind.ForGold);
    }

    private void SendAnalytics(List<Troop> troops, ActionKind actionKind)
    {
        troops.ForEach(item =>
        {
            // One analytics event is logged for each entry in the request, with its amount, unit
            // kind and tier.
            AnalyticsContext.LogArmyEvent("E_ArmyResurrect", item.Amount, item.CombatUnitType.Kind, item.CombatUnitType.GetTier(), actionKind);
        });

    }

}
