/*
 * Lists the player's equipment, materials or equipment sets in an infinite scroll, and serves as
 * its content source through GetItemCount, GetItemType and GetListItem. Each mode keeps its own
 * sorted list. EnableMaterials, EnableInventory and EnableSets switch the mode and rebuild both
 * that list and the scroll, while ActivateCore refreshes only the current mode. Tiles handed back
 * by the scroll are reused, so click targets live in _clickItems, keyed by widget and updated on
 * each reuse. EquipmentItemComparer lets the equipment list keep one entry per
 * descriptor-with-level id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using EquipmentExt = AgeOfPhoenix.Client.System.Core.Extensions.EquipmentExt;

public class Forge_StockTab : AnItemsTab, IContentFiller
{
    /// <summary>
    /// Selects which list the tab shows and which branch GetListItem and GetItemCount take.
    /// </summary>
    protected enum StockTabType
    {
        Equipment,
        Materials,
        Sets
    }

    /// <summary>
    /// The &amp;&amp; stops before the list is read unless Equipment is the current mode, so the
    /// list only needs to exist in that mode; the other two flags follow the same rule.
    /// </summary>
    [Binding.Bindable]
    public bool ShowNoEqipment
    {
        get
        {
            return _tabType == StockTabType.Equipment && _dataEquipment.Count == 0;
        }
    }

    [Binding.Bindable]
    public bool ShowNoMaterials
    {
        get
        {
            return _tabType == StockTabType.Materials && _dataMaterials.Count == 0;
        }
    }

    [Binding.Bindable]
    public bool ShowNoSets
    {
        get
        {
            return _tabType == StockTabType.Sets && _dataSetEquipment.Count == 0;
        }
    }

    public virtual void EnableMaterials()
    {
        // Reselecting the current mode returns at once without querying the inventory again.
        if (_tabType == StockTabType.Materials) return;

        _tabType = StockTabType.Materials;
        // Sorted by rarity high to low, then count high to low, then CroppedId ascending: two
        // materials of equal rarity with counts 5 and 2 list the 5 first.
        _dataMaterials = Game.State.Inventory
            .GetMaterials()
            .OrderByDescending(g => g.Rarity).ThenByDescending(g => g.Count).ThenBy(g => g.CroppedId)
            .ToList();
        if (_infiniteScroll != null)
        {
            _infiniteScroll.RebuildContent();
            // After the content is rebuilt, StopMovement halts any scrolling left over from the
            // previous list.
            _infiniteScroll.StopMovement();
        }
        RebindAll();
    }

    public virtual void EnableInventory()
    {
        if (_tabType == StockTabType.Equipment) return;

        _tabType = StockTabType.Equipment;
        // Items for which IsItemInSet is true are left out. Distinct keeps the first item per
        // EquipmentDescriptorWithLevelCroppedId, so identical copies make one tile. The rarity
        // sort is stable, so equal rarities keep GetAllItems order.
        _dataEquipment = 
            Game.State.Equipment.GetAllItems()
                .Where(item => !Game.State.Inventory.IsItemInSet(EquipmentExt.CroppedId(item)))
                .Distinct(new EquipmentItemComparer())
                .OrderByDescending(g => new ItemId(g.EquipmentDescriptorWithLevelCroppedId).Rarity)
                .ToList();
        if (_infiniteScroll != null)
        {
            _infiniteScroll.RebuildContent();
            _infiniteScroll.StopMovement();
        }
        RebindAll();
    }

    public virtual void EnableSets()
    {
        if (_tabType == StockTabType.Sets) return;

        _tabType = StockTabType.Sets;
        // Set items are sorted by rarity only and are not deduplicated.
        _dataSetEquipment = Game.State.Inventory.GetEquipmentSetItems()
            .OrderByDescending(g => new ItemId(g.EquipmentDescriptorWithLevelCroppedId).Rarity)
            .ToList();
        if (_infiniteScroll != null)
        {
            _infiniteScroll.RebuildContent();
            _infiniteScroll.StopMovement();
        }
        RebindAll();
    }

    protected override void ActivateCore(object data)
    {
        // Refreshes only the current mode's list, and the others keep what they held; the scroll
        // is rebuilt here without StopMovement.
        switch (_tabType)
        {
            case StockTabType.Equipment:
                _dataEquipment = Game.State.Equipment.GetAllItems()
                    .Where(item => !Game.State.Inventory.IsItemInSet(EquipmentExt.CroppedId(item)))
                    .Distinct(new EquipmentItemComparer())
                    .OrderByDescending(g => new ItemId(g.EquipmentDescriptorWithLevelCroppedId).Rarity).ToList();
                break;

            case StockTabType.Materials:
                _dataMaterials = Game.State.Inventory
                    .GetMaterials()
                    .OrderByDescending(g => g.Rarity).ThenByDescending(g => g.Count).ThenBy(g => g.CroppedId)
                    .ToList();
                break;
            case StockTabType.Sets:
                _dataSetEquipment = Game.State.Inventory.GetEquipmentSetItems()
                    .OrderByDescending(g => new ItemId(g.EquipmentDescriptorWithLevelCroppedId).Rarity)
                    .ToList();
                break;
        }

        if (_infiniteScroll != null)
        {
            _infiniteScroll.RebuildContent();
        }

        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Starts in Materials mode, so the first activation fills _dataMaterials.
    /// </summary>
    protected StockTabType _tabType = StockTabType.Materials;

    [SerializeField]
    protected InfiniteScroll _infiniteScroll;
    [SerializeField]
    protected GenericItemWidget _itemPrefab;

    /// <summary>
    /// Each list stays null until its mode is first selected or activated.
    /// </summary>
    protected List<EquipmentItem> _dataEquipment;
    protected List<InventoryItem> _dataMaterials;
    protected List<EquipmentItem> _dataSetEquipment;

    /// <summary>
    /// index runs from 0 to GetItemCount() - 1 for the current mode; obj is a widget being reused,
    /// or null, in which case a new one is made from _itemPrefab.
    /// </summary>
    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        switch (_tabType)
        {
            case StockTabType.Equipment:
                if (obj == null)
                {
                    obj = Instantiate(_itemPrefab.gameObject);
                }
                var genericItemWidget = obj.GetComponent<GenericItemWidget>();
                
                genericItemWidget.Init(_dataEquipment[index]);
                // Each widget gets one Click handler, which opens the item last bound to that widget.
                BindClick(genericItemWidget, _dataEquipment[index]);
                // Equipment and set tiles are set to height 320 while keeping their width.
                obj.GetComponent<RectTransform>().sizeDelta = new Vector2(obj.GetComponent<RectTransform>().sizeDelta.x, 320);
                break;

            case StockTabType.Materials:
                if (obj == null)
                {
                    obj = Instantiate(_itemPrefab.gameObject);
                }
                obj.GetComponent<GenericItemWidget>().Init(_dataMaterials[index], false);
                // This Init removes the widget's Click handler, so an equipment tile made from it
                // again needs a new one.
                _clickItems.Remove(obj.GetComponent<GenericItemWidget>());
                break;
            case StockTabType.Sets:
                if (obj == null)
                {
                    obj = Instantiate(_itemPrefab.gameObject);
                }
                var giw = obj.GetComponent<GenericItemWidget>();

                giw.Init(_dataSetEquipment[index]);
                BindClick(giw, _dataSetEquipment[index]);
                obj.GetComponent<RectTransform>().sizeDelta = new Vector2(obj.GetComponent<RectTransform>().sizeDelta.x, 320);
                break;

            default:
                throw new ArgumentOutOfRangeException();
        }

        return obj;
    }

    /// <summary>
    /// Maps each widget to the equipment item it shows now; its keys also mark which widgets
    /// already carry the Click handler.
    /// </summary>
    private readonly Dictionary<GenericItemWidget, EquipmentItem> _clickItems = new Dictionary<GenericItemWidget, EquipmentItem>();

    private void BindClick(GenericItemWidget widget, EquipmentItem item)
    {
        // The mapping is updated every time, but the handler is added only on a widget's first
        // binding. A tile reused for three items still has one handler, and a click opens only the
        // third item rather than all three.
        var hooked = _clickItems.ContainsKey(widget);
        _clickItems[widget] = item;
        if (hooked) return;
        widget.Click += delegate()
        {
            EquipmentItem bound;
            // The item is looked up at click time, so the wide equipment info tab opens on
            // whatever the widget shows when clicked.
            if (_clickItems.TryGetValue(widget, out bound))
            {
                ((Equipment_ItemInfoTab)UI.GetTab(WindowId.EquipmentItemInfoWide)).Open(bound.UID);
            }
        };
    }

    /// <summary>
    /// Throws for an unknown mode, as GetListItem does.
    /// </summary>
    public int GetItemCount()
    {
        switch (_tabType)
        {
            case StockTabType.Equipment:
                return _dataEquipment.Count;

            case StockTabType.Materials:
                return _dataMaterials.Count;
            case StockTabType.Sets:
                return _dataSetEquipment.Count;

            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Always 0: every row uses the same item type.
    /// </summary>
    public int GetItemType(int index)
    {
        return 0;
    }

    #region Set

    /// <summary>
    /// Id passed to the general information tab when the set research entry is opened.
    /// </summary>
    private const string SetResearchId = "Tech101";
    public void OpenSetResearch()
    {
        UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation).Open(SetResearchId);
    }
    #endregion Set
}

/// <summary>
/// Treats equipment items as equal when their EquipmentDescriptorWithLevelCroppedId matches,
/// whatever their UID. Hashing the same id keeps GetHashCode consistent with Equals, which Distinct
/// relies on.
/// </summary>
public class EquipmentItemComparer : IEqualityComparer<EquipmentItem>
{
    public bool Equals(EquipmentItem x, EquipmentItem y)
    {
        return x.EquipmentDescriptorWithLevelCroppedId == y.EquipmentDescriptorWithLevelCroppedId;
    }

    public int GetHashCode(EquipmentItem obj)
    {
        return obj.EquipmentDescriptorWithLevelCroppedId.GetHashCode();
    }
}
