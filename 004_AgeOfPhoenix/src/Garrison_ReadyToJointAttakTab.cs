/*
 * Shows the stationed reinforcements that take part in a joint attack as a list of items under a
 * troop progress bar. Renew runs once on activation and again on each change notification for the
 * stationed list while the tab's Lifetime lasts. Each run clears the container, rebuilds the items
 * and rebinds, and the bindable getters read the two total fields it fills.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Garrison_ReadyToJointAttakTab : AnItemsTab
{
    [SerializeField] private Garrison_TabItem _itemPrefab = null;

    private ulong _totalReinforcement;
    private ulong _totalCapacity;

    [Bindable]
    ulong Capacity { get; set; }

    [Bindable]
    private string ProgressText
    {
        // Both totals go through ToCommaString, so the text reads reinforcement first, then
        // capacity, split by a slash.
        get { return string.Format("{0}/{1}", _totalReinforcement.ToCommaString(), _totalCapacity.ToCommaString()); }
    }

    [Bindable]
    private float ProgressValue
    {
        // The cast to float comes before dividing, so 1500 over 20000 gives 0.075 instead of the 0
        // that ulong division would give.
        get { return (float)_totalReinforcement / _totalCapacity; }
    }

    [Bindable]
    private bool HaveReinforcement
    {
        get { return _totalReinforcement != 0; }
    }

    protected override void ActivateCore(object data)
    {
        // Filling once up front means the list shows before any change notification arrives.
        Renew();

        Game.State.ReinforcementManager.ListenStationedReinforcementsChange(Lifetime, Renew);
    }

    void Renew()
    {
        var reinforcement = Game.State.ReinforcementManager.StationedReinforcementsList.Where(r => r.IsParticipantOfJointAttack).ToArray();
        // Clearing before the Any check means an empty filtered array leaves the container empty.
        ClearContainer(_itemsContainer);
        if (reinforcement.Any())
        {
            _totalReinforcement = 0;
            _totalCapacity = Game.State.BoostsBag.GetCurrentValue(BoostKind.TroopsInJointAttackValue);
            // Adds the Army.Count of every entry in the full stationed list, not just the filtered
            // array.
            Game.State.ReinforcementManager.StationedReinforcementsList.ForEach(i => { _totalReinforcement += i.Army.Count; });

            FillItems(_itemsContainer, _itemPrefab, reinforcement, (prefab, item) => { prefab.Initialize(item); });
        }

        // Runs whether or not items were added, so the bound views refresh on every renew.
        RebindAll();
    }
}
