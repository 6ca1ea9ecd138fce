/*
 * Lists shop items of one category in an infinite scroll: in inventory mode only items the player
 * holds, otherwise every enabled store item. The list can also open a loot chest in place, showing
 * a panel of its contents. FillItemsData builds _data, where a null entry marks that panel row
 * right after the selected chest. GetItemType maps null to type 1, and GetListItem builds either
 * an item widget or the panel. Category changes, activation and inventory changes rebuild the
 * list; clicks on loot widgets add or remove the null placeholder without a rebuild.
 * OpenOnMaterialsChest sets a flag that makes the next activation scroll to the first materials
 * chest.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class ItemStoreTab : ATab, IContentFiller
{
    public enum CategoryKind
    {
        Treasure = 1,
        Resources = 2,
        Boosts = 3,
        Bonuses = 4,
        Military = 5
    }

    [SerializeField]
    private InfiniteScroll _infiniteScroll;
    [SerializeField]
    private GenericItemWidget _itemPrefab;
    [SerializeField]
    private bool _showInventory;
    [SerializeField]
    private WidgetContentPanel _contentPanelPrefab;
    [SerializeField]
    private GoToggleGroup _toggleGroup;

    private CategoryKind _filter = CategoryKind.Treasure;
    private ShopItemDescriptor _selectedItem; 
    /// <summary>
    /// Set by OpenOnMaterialsChest and cleared once ActivateCore has used it.
    /// </summary>
    private bool _needScrollToMaterialsChest;

    public static readonly List<string> MaterialChestIds = new List<string> { "Loot101175", "Loot101176", "Loot101177", "Loot101178" };


    public void OpenOnMaterialsChest()
    {
        _needScrollToMaterialsChest = true;
        OpenWindow();       
    }

    /// <summary>
    /// Exposed as a zero-based toggle index while CategoryKind starts at 1, so index 2 maps to
    /// Boosts (3). Setting the current value does nothing; any other value rebuilds the list and
    /// scrolls to the top.
    /// </summary>
    [Binding.Bindable]
    public int Filter
    {
        get { return (int)_filter - 1; }
        set
        {
            var kind = (CategoryKind)(value + 1);
            if (_filter != kind)
            {
                _filter = kind;
                FillItemsData();
                _infiniteScroll.RefreshContent(0);
            }            
        }
    }

    protected override void ActivateCore(object data)
    {
        // The subscription is tied to Lifetime, so it lasts only while the tab is active.
        Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefillItemsOnInventoryChange);
        if (_needScrollToMaterialsChest)
        {
            // A null _data means nothing has been built yet, so no chest is selected and the fresh
            // list has no placeholder; that is why this lookup needs no null check, unlike the one
            // below.
            if (_data == null)
            {
                FillItemsData();
                var index = _data.FindIndex(item => item.Id == MaterialChestIds[0]);
                _infiniteScroll.SetScrollIndexOnDelayedRefreshContent(index);
            }
            else
            {
                // The existing list may still hold the placeholder, so the lookup skips null
                // entries.
                _toggleGroup.SwitchToDelayed(0);
                var index = _data.FindIndex(item => item != null && item.Id == MaterialChestIds[0]);
                _infiniteScroll.RefreshContent(index);
            }

            _needScrollToMaterialsChest = false;
        }
        else
        {
            FillItemsData();
            _infiniteScroll.RefreshContent(0);
        }
        MakeBindReadyAndRebindAll();
    }

    private List<ShopItemDescriptor> _data;

    /// <summary>
    /// The scroll passes a recycled object when it has one. A new one is instantiated only when obj
    /// is null, with the prefab chosen by row type.
    /// </summary>
    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        if (obj == null)
        {
            if (itemType == 0)
                obj = Instantiate(_itemPrefab.gameObject);

            if (itemType == 1)
                obj = Instantiate(_contentPanelPrefab.gameObject);
        }
       
        if (itemType == 0)
        {
            if (_showInventory)
            {
                SetupInventoryItem(obj.GetComponent<GenericItemWidget>(), _data[index]);
            }
            else
            {
                SetupItem(obj.GetComponent<GenericItemWidget>(), _data[index]);
            }
        }

        if (itemType == 1)
        {
            var widget = obj.GetComponent<WidgetContentPanel>();
            // The panel lists the selected chest's loot container. Its height is 110 per slot plus
            // 100, so a container with 3 slots gives 430.
            widget.Init(Game.Data.GetLootContainer(_selectedItem.Id));

            var trans = obj.GetComponent<RectTransform>();
            trans.sizeDelta = new Vector2(trans.sizeDelta.x,
                Game.Data.GetLootContainer(_selectedItem.Id).Slots.Count*110 + 100);
        }

        return obj;
    }

    /// <summary>
    /// The scroll calls this, so _data must already be filled.
    /// </summary>
    public int GetItemCount()
    {
        return _data.Count;
    }

    public int GetItemType(int index)
    {
        return _data[index] == null ? 1 : 0;
    }

    private void FillItemsData()
    {
        // The category key is the ItemStore shop kind, an underscore, the category number and a
        // semicolon; Boosts gives "<ItemStore>_3;".
        var filter = (int)ShopKind.ItemStore + "_" + (int)_filter + ";";
        _data = new List<ShopItemDescriptor>();

        var shopItems =
            _showInventory
            ? Game.Data.GetAllShopItems().Where(i => Game.State.Inventory.Get(i.Id) > 0
             && PurchaseShopItemsTab.IsItemForShop(i, filter))
            : Game.Data.GetAllShopItems()
                .Where(i => i.IsEnabled && PurchaseShopItemsTab.IsItemForShop(i, filter));

        foreach (var i in shopItems)
        {
            _data.Add(i);

            // Adds the placeholder again after the selected chest, so an open panel stays open
            // across rebuilds. If that chest is no longer listed, no panel row is added.
            if (_selectedItem != null && i.Id == _selectedItem.Id)
            {
                _data.Add(null);
            }
        }
    }

   private void SetupInventoryItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
    {
        var id = new ItemId(shopItem.Id);
        // Special offers, special boosts and FilterForResours items are shown as not sellable, and
        // the buy button is hidden in inventory mode.
        var canSell = id.Kind != ItemKind.SpecialOffer &&
                      id.Kind != ItemKind.SpecialOfferBoost &&
                      id.Kind != ItemKind.SpecialBoost &&
                      id.Kind != ItemKind.FilterForResours;
        widget.Init(shopItem, canSell);
        widget.BuyVisible = false;
        // Only loot items respond to clicks, which open or close their content panel.
        if (id.Kind == ItemKind.Loot)
        {
            widget.Click += () => WidgetOnClick(widget.transform, shopItem);
        }
        widget.MakeBindReadyAndRebindAll();
    }

    private void SetupItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
    {
        widget.Init(shopItem, false);
        if (new ItemId(shopItem.Id).Kind == ItemKind.Loot)
        {
            widget.Click += () => WidgetOnClick(widget.transform, shopItem);
        }
        widget.MakeBindReadyAndRebindAll();
    }

    private void WidgetOnClick(Transform widget, ShopItemDescriptor item)
    {
        // Materials chests never open a content panel.
        if (MaterialChestIds.Any(id => id == item.Id))
        {
            return;
        }
        // Selecting another chest first removes the old placeholder, if the old chest is listed,
        // which must happen before computing the new index so it does not shift by one; tapping
        // the same chest again closes it.
        if (_selectedItem != item)
        {
            if (_selectedItem != null && _data.Contains(_selectedItem))
            {
                // Relies on the placeholder sitting directly after the selected item.
                _data.RemoveAt(_data.IndexOf(_selectedItem) + 1);
            }
            var ind = _data.IndexOf(item) + 1;
                        
            _data.Insert(ind, null);
            _selectedItem = item;
        }
        else
        {
            _data.RemoveAt(_data.IndexOf(_selectedItem) + 1);
            _selectedItem = null;
        }

        _infiniteScroll.RefreshContent();
    }

    /// <summary>
    /// Stops at the first resource item in the notification without looking at later items. A loot
    /// change while any loot is listed rebuilds the list. Otherwise only an item that belongs to
    /// the current category triggers a rebuild. There is at most one rebuild per notification.
    /// </summary>
    private void RefillItemsOnInventoryChange(InventoryItems list)
    {
        var filter = (int)ShopKind.ItemStore + "_" + (int)_filter + ";";
        foreach (var changedItem in list.Items)
        {
            if (changedItem.IsResource())
            {
                return;
            }

            if (changedItem.Kind == ItemKind.Loot && _data.Any(i => i != null && new ItemId(i.Id).Kind == ItemKind.Loot))
            {
                FillItemsData();
                _infiniteScroll.RefreshContent();
                return;
            }

            ShopItemDescriptor changedDescriptor;
            if (!Game.Data.TryGetShopItemById(changedItem.Itemid, out changedDescriptor))
            {
                continue;
            }
            if (!PurchaseShopItemsTab.IsItemForShop(changedDescriptor, filter))
            {
                continue;
            }
            FillItemsData();
            _infiniteScroll.RefreshContent();
            return;
        }
    }

}
