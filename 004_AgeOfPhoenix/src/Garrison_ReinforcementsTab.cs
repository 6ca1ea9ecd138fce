/*
 * Lists the stationed reinforcements that are not in a joint attack, the opposite filter to the
 * joint-attack tab, with a troop-to-capacity progress bar. Renew runs on activation and again on
 * each stationed-list change while Lifetime lasts, rebuilding the items and totals before
 * rebinding.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Garrison_ReinforcementsTab : AnItemsTab
{
    [SerializeField] private Garrison_TabItem _itemPrefab = null;

    private ulong _totalReinforcement;
    private ulong _totalCapacity;

    [Bindable]
    ulong Capacity { get; set; }

    [Bindable]
    private string ProgressText
    {
        // Plain numbers with no grouping, so 1500 and 20000 read as 1500/20000.
        get { return string.Format("{0}/{1}", _totalReinforcement, _totalCapacity); }
    }

    [Bindable]
    private float ProgressValue
    {
        // Float division, so 500 over 2000 gives 0.25.
        get { return (float)_totalReinforcement / _totalCapacity; }
    }

    [Bindable]
    private bool HaveReinforcement
    {
        get { return _totalReinforcement != 0; }
    }

    protected override void ActivateCore(object data)
    {
        Renew();

        Game.State.ReinforcementManager.ListenStationedReinforcementsChange(Lifetime, Renew);
    }

    void Renew()
    {
        var reinforcement = Game.State.ReinforcementManager.StationedReinforcementsList.Where(r => !r.IsParticipantOfJointAttack).ToArray();
        ClearContainer(_itemsContainer);
        if (reinforcement.Any())
        {
            // Capacity comes from the TroopsInJointAttackValue boost and is only refreshed when
            // the filtered array is non-empty.
            _totalCapacity = Game.State.BoostsBag.GetCurrentValue(BoostKind.TroopsInJointAttackValue);

            FillItems(_itemsContainer, _itemPrefab, reinforcement, (prefab, item) => prefab.Initialize(item));
        }

        // The total is reset and summed over the full stationed list on every run. For example,
        // entries of 300 and 200 troops give 500, even when the filtered array is empty.
        _totalReinforcement = 0;
        Game.State.ReinforcementManager.StationedReinforcementsList.ForEach(i => _totalReinforcement += i.Army.Count);
        RebindAll();
    }
}
