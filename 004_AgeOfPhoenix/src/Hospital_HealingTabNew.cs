/*
 * Lists the healing queue with one spawned item per entry and shows the queue length and how much
 * of the hospital capacity the in-progress counts use. Every army change clears and respawns all
 * items, then rebinds.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;
using UnityEngine;

public class Hospital_HealingTabNew: AnItemsTab
{
    [SerializeField]
    private HealingQueueItem _prefab;

    private List<AutoHealArmyData> _queue;

    #region Bindings
    [Bindable]
    bool ShowNoWoundedUnits
    {
        get
        {
            return _queue.Count == 0;
        }
    }

    [Bindable]
    string HospitalCapacity
    {
        get
        {
            // Sums InProgress counts over the queue; for example, entries of 40 and 60 against a
            // capacity of 500 read "100 / 500", with each number comma-formatted.
            int reserves = 0;
            foreach (AutoHealArmyData item in _queue)
            {
                reserves += (int)item.InProgress.Count;
            }
            int limit = (int)State.BoostsBag.GetCurrentValue(BoostKind.HospitalCapacityValue);

            return string.Format("{0} / {1}", reserves.ToCommaString(), limit.ToCommaString());
        }
    }

    [Bindable]
    string InQueue
    {
        get
        {
            return _queue.Count.ToString();
        }
    }

    #endregion

    protected override void ActivateCore(object data)
    {
        _queue = State.UserArmy.HealingQueue;
        Init();
        // The listener rebuilds from the list reference taken at activation.
        State.UserArmy.ListenArmyChange(Lifetime, a => {
            Init();
            MakeBindReadyAndRebindAll();
        });

        MakeBindReadyAndRebindAll();
    }

    private void Init()
    {
        ClearContainer(_itemsContainer);

        _queue.ForEach(SpawnQueueItem);
    }

    private void SpawnQueueItem(AutoHealArmyData data)
    {
        // Activated explicitly because an instantiated copy keeps the prefab's active state.
        HealingQueueItem item = Instantiate(_prefab, _itemsContainer);
        item.gameObject.SetActive(true);
        item.Init(data);
    }
}
