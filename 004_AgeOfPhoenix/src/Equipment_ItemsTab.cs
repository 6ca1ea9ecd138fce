/*
 * Lists the hero's equipment items as widgets: the items of one EquipmentKind, or the set items
 * when the kind is None. Every equipment change with a non-null delta rebuilds the list. Equipped
 * items come first, followed by the remaining items in reversed order.
 */
using System.Collections.Generic;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;

public class Equipment_ItemsTab : AnItemsTab
{
    private EquipmentKind _equipmentKind;

    [SerializeField] private Equipment_ItemWidget _itemPrefab;

    [Bindable] private bool AnyEquipmentAvailable { get; set; }

    public void Open(EquipmentKind equipmentKind)
    {
        OpenWindow(equipmentKind);
    }

    protected override void ActivateCore(object data)
    {
        // Data of any other type keeps the previous kind and title.
        if (data is EquipmentKind)
        {
            _equipmentKind = (EquipmentKind)data;
            ParentWindow.SetLocalizedTitle(_equipmentKind.GetLocalizedName(false));
        }

        // The subscription is bound to the tab's Lifetime.
        Game.State.Equipment.ListenForChange(Lifetime, RenewOnEquipmentChange);
        RenewPage();
    }

    private void RenewOnEquipmentChange(EquipmentInventoryDelta equipmentInventoryDelta)
    {
        // Changes without a delta leave the list unchanged.
        if (equipmentInventoryDelta.Delta == null)
        {
            return;
        }
        RenewPage();
    }

    private void RenewPage()
    {
        List<EquipmentItem> items = _equipmentKind == EquipmentKind.None
            ? Game.State.Inventory.GetEquipmentSetItems()
            : Game.State.Inventory.GetEquipmentItems(_equipmentKind);
        AnyEquipmentAvailable = items.Count != 0;
        ClearContainer(_itemsContainer);
        // Example: [A, B(equipped), C, D] gives equipped [B] and rest [A, C, D], which is reversed
        // to [D, C, A], for a final list of [B, D, C, A].
        List<EquipmentItem> equipped =
            items.FindAll(delegate(EquipmentItem item) { return item.IsEquipped; });
        items.RemoveAll(delegate(EquipmentItem item) { return item.IsEquipped; });
        items.Reverse();
        items.InsertRange(0, equipped);
        FillItems(_itemsContainer, _itemPrefab, items,
            delegate(Equipment_ItemWidget widget, EquipmentItem item)
            {
                // Each widget is initialized from Game.State.Equipment by UID, not from the
                // inventory item itself.
                widget.Init(Game.State.Equipment.GetEx(item.UID));
            });

        ResetScrollPosition(true);
        RebindAll();
    }
}
