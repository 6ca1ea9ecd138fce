/*
 * Lists incoming attacks as rows of IncomingAttackItem, rebuilding the whole list from the map
 * context's incoming attack collection on activation and again on every change to that collection.
 * The subscription is bound to the tab's Lifetime. Each rebuild clears the container before
 * filling it, so no old rows remain.
 */
using System.Linq;

using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Analytics;

using Binding;

using MelteLio.StrategyX.Common.Api;

using UnityEngine;

using ItemData = MelteLio.StrategyX.Common.Api.IncomingAttackData;

public class IncomingAttackListTab : AnItemsTab
{
    /// <summary>
    /// Where this tab stands in the IncomingAttacks window (UIPrefabsConfig), for GetTab.
    /// </summary>
    public enum IncomingAttackType
    {
        RecourceProtection,
    }

    [SerializeField] private IncomingAttackItem _item;

    [Bindable]
    private bool incomingAttacksAvaliable
    {
        get
        {
            return State.MapManager.Context.IncomingAttack.Any();
        }
    }

    protected override void ActivateCore(object data)
    {
        RefillItems();
        // Any change triggers a full rebuild; the march id and action are not used.
        State.MapManager.Context.IncomingAttack.SubscribeOnChanged(Lifetime, (marchId, action) => RefillItems());
    }

    private void RefillItems()
    {
        ClearContainer(_itemsContainer);
        FillItems(
            _itemsContainer,
            _item,
            State.MapManager.Context.IncomingAttack.GetDatas(),
            (item, data) =>
            {
                item.Init(data);
            });
    }
}
