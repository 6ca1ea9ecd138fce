/*
 * Fills a panel with one boost widget per boost, with the optional layout separator passed to
 * RefillItems. Simple boosts are merged by kind before display, while upgrade boosts get one
 * widget per entry as given.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using BoostId = MelteLio.StrategyX.Common.Api.BoostKind;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Core.Extensions;
using System.Linq;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;

public class BoostsPanel : AnItemsPanel
{
    [SerializeField]
    protected BoostItemWidget _itemPrefab;

    [SerializeField]
    protected GameObject _layoutSeparator;

    public void Initialize(IEnumerable<SimpleBoostValue> boosts)
    {
        // Entries that share a Kind collapse into one whose value is their sum, with each value
        // added as an int. Two values 5 and 10 of one kind give a single 15. The query is lazy and
        // runs when RefillItems enumerates it.
        var joinedBoosts = boosts
                        .GroupBy(boost => boost.Kind)
                        .Select(
                            group => new SimpleBoostValue()
                                    {
                                        Kind = group.Key,
                                        Value = (ulong)group.Sum(g => (int)g.Value)
                                    });

        RefillItems<BoostItemWidget, SimpleBoostValue>(_itemPrefab, joinedBoosts, SetItemWidget, _layoutSeparator);
    }

    private void SetItemWidget(BoostItemWidget boostItemWidget, SimpleBoostValue boost)
    {
        boostItemWidget.Initialize(boost);
    }

    public void Initialize(IEnumerable<UpgradeBoostValue> boosts)
    {
        RefillItems<BoostItemWidget, UpgradeBoostValue>(_itemPrefab, boosts, SetItemUpgradeWidget, _layoutSeparator);
    }

    private void SetItemUpgradeWidget(BoostItemWidget boostItemWidget, UpgradeBoostValue boost)
    {
        boostItemWidget.Initialize(boost);
    }

}
