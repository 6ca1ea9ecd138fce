/*
 * Feeds an infinite scroll with the player's inventory items that match the chosen store category,
 * and lets a loot chest expand to show its contents in an extra panel row directly after it. The
 * list is _data, where a null entry stands for that panel row. GetItemCount, GetItemType and
 * GetListItem read it by index, so each change to _data is followed by RefreshContent.
 * PopulateItems rebuilds the list on activation, on a filter change and on relevant inventory
 * changes, while WidgetOnClick inserts or removes the single panel row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class ItemStoreInventoryTab : ATab, IContentFiller
{
    [SerializeField] private InfiniteScroll _infiniteScroll;
    [SerializeField] private GenericItemWidget _itemPrefab;
    [SerializeField] private WidgetContentPanel _contentPanelPrefab;
    private InventoryItem _selectedItem;
    private List<InventoryItem> _data;
    private ItemStoreTab.CategoryKind _filter = ItemStoreTab.CategoryKind.Treasure;

    [Bindable]
    private bool NoItems
    {
        get { return _data.Count == 0;
        }
    }

    [Bindable]
    public int Filter
    {
        // The bound index is one less than the category's numeric value, so index 0 selects the
        // category whose value is 1, and the setter adds the one back.
        get { return (int) _filter - 1; }
        set
        {
            ItemStoreTab.CategoryKind newFilter = (ItemStoreTab.CategoryKind) (value + 1);
            // Setting the current value again does nothing, so no rebuild happens.
            if (_filter != newFilter)
            {
                _filter = newFilter;
                PopulateItems();
                _infiniteScroll.RefreshContent();
            }
        }
    }

    protected override void ActivateCore(object data)
    {
        State.Inventory.OnListenInventoryChanged(Lifetime, RefillItemsOnInventoryChange);
        PopulateItems();
        _infiniteScroll.RefreshContent();
    }

    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        if (obj == null)
        {
            // Type 0 rows are item widgets and type 1 rows are the chest content panel; a recycled
            // obj is reused without creating a new one.
            if (itemType == 0)
            {
                obj = Instantiate(_itemPrefab.gameObject);
            }

            if (itemType == 1)
            {
                obj = Instantiate(_contentPanelPrefab.gameObject);
            }
        }

        if (itemType == 0)
        {
            SetupInventoryItem(obj.GetComponent<GenericItemWidget>(), _data[index]);
        }

        if (itemType == 1)
        {
            WidgetContentPanel contentPanel = obj.GetComponent<WidgetContentPanel>();
            // The panel shows the selected chest whatever the index, since only one panel row
            // exists at a time.
            contentPanel.Init(Data.GetLootContainer(_selectedItem.Itemid));
            RectTransform rt = obj.GetComponent<RectTransform>();
            // Height is 110 per loot slot plus 100, so a chest with 3 slots gets a panel 430 high.
            rt.sizeDelta = new Vector2(rt.sizeDelta.x,
                Data.GetLootContainer(_selectedItem.Itemid).Slots.Count*110 + 100);
        }

        return obj;
    }

    public int GetItemCount()
    {
        return _data.Count;
    }

    public int GetItemType(int index)
    {
        // A null entry marks the panel row.
        return _data[index] == null ? 1 : 0;
    }

    private void PopulateItems()
    {
        // The filter key is built from the category's numeric value and matched against shop items
        // by PurchaseShopItemsTab.IsItemForShop.
        string filter = $"{8}_{(int) _filter};";

        _data = new List<InventoryItem>();

        IEnumerable<InventoryItem> items = State.Inventory.AllItems()
            .Where(
                i =>
                {
                    // An item is kept only if it has a positive count, is not a script, and shares
                    // its cropped id with a shop item in the chosen category.
                    if (i.Count <= 0)
                    {
                        return false;
                    }
                    if (i.Kind == ItemKind.Scripts)
                    {
                        return false;
                    }

                    return
                        Data.GetAllShopItems()
                            .Any(
                                item =>
                                    new ItemId(item.Id).CroppedId == i.CroppedId &&
                                    PurchaseShopItemsTab.IsItemForShop(item, filter));
                });

        foreach (InventoryItem item in items)
        {
            _data.Add(item);
            // Keeps the selected chest expanded across refills by putting its panel row right
            // after it, and selects the refilled entry, which a change of the chest replaces.
            if (_selectedItem != null && item.Itemid == _selectedItem.Itemid)
            {
                _selectedItem = item;
                _data.Add(null);
            }
        }
        // NoItems depends on _data, so it is raised after each rebuild.
        RaisePropertyChanged("NoItems");
    }

    private void SetupInventoryItem(GenericItemWidget widget, InventoryItem inventoryItem)
    {
        widget.Init(inventoryItem, false);
        widget.BuyVisible = false;

        if (inventoryItem.Kind == ItemKind.Loot)
        {
            // Only loot items open a panel when clicked.
            widget.Click += () => { WidgetOnClick(inventoryItem); };
        }

        widget.MakeBindReadyAndRebindAll();
    }

    private void WidgetOnClick(InventoryItem item)
    {
        // Chests listed as material chests do not expand.
        if (ItemStoreTab.MaterialChestIds.Any(id => id == item.Itemid))
        {
            return;
        }

        if (_selectedItem != item)
        {
            if (_selectedItem != null)
            {
                // The old panel row sits right after the selected item; if that item is no longer
                // in the list, the selection is dropped instead.
                int index = _data.IndexOf(_selectedItem);
                if (index >= 0)
                {
                    _data.RemoveAt(index + 1);
                }
                else
                {
                    _selectedItem = null;
                }
            }

            // The index is taken after any removal above, so the new panel row lands directly
            // after the clicked item.
            int i = _data.IndexOf(item) + 1;
            _data.Insert(i, null);

            _selectedItem = item;
        }
        else
        {
            // Clicking the selected item again collapses its panel.
            _data.RemoveAt(_data.IndexOf(_selectedItem) + 1);
            _selectedItem = null;
        }
        _infiniteScroll.RefreshContent();
    }

    private void RefillItemsOnInventoryChange(InventoryItems list)
    {
        // Changes that touch only shields, armor or resources leave the list as it is; any other
        // kind triggers a rebuild.
        if (list.Items.Any(
            item =>
                (item.Kind != ItemKind.Shield) && (item.Kind != ItemKind.Armor) && !item.IsResource()))
        {
            PopulateItems();
            _infiniteScroll.RefreshContent();
        }
    }
}
