/*
 * Lists the player's equipment in an infinite scroller. The list shows either one equipment kind,
 * or every kind grouped under kind headers, and the scroll position is remembered separately for
 * each kind filter. Activation subscribes to equipment changes for the tab's lifetime and builds
 * the page. OpenEquipmentList and deactivation save the current position before the filter changes
 * or the tab closes. RenewPage rebuilds _items, restores a saved position when one exists for the
 * current filter, and rebinds the view; the IContentFiller methods then hand entries to the
 * scroller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Workshop_InlayStandaloneTab : Workshop_InlayTab
	, IContentFiller
{
    [SerializeField]
    private InfiniteScroll _infiniteScroll;
    [SerializeField]
	private WorkshopEquipmentItemWidget _itemPrefab;
    [SerializeField]
    private WorkshopTypeSeparatorItem _separatorPrefab;
    /// <summary>
    /// Keyed by _equipmentKind, including -1 for the unfiltered view.
    /// </summary>
    private readonly Dictionary<int, InfiniteScroll.ScrollPosition> _infiniteScrollPositions = new Dictionary<int, InfiniteScroll.ScrollPosition>();

    /// <summary>
    /// -1 selects no single kind, so RenewPage lists every kind.
    /// </summary>
    private int _equipmentKind = -1;

    [Bindable]
    public int Filter
    {
        get
        {
            return _equipmentKind;
        }
    }

    [Bindable]
    public bool IsEquipmentKindActive(int kind)
    {
        return _equipmentKind == kind;
    }

    /// <summary>
    /// True once RenewPage has added at least one header and its items, so false means nothing to
    /// show for the current filter.
    /// </summary>
    [Bindable]
    private bool AnyEquipmentAvailable
    {
        get { return _items.Count != 0; }
    }

    private List<object> _items = new List<object>();

    protected override void ActivateCore(object data)
    {
        Game.State.Equipment.ListenForChange(Lifetime, RenewOnEquipmentChange);
        base.ActivateCore(data);

     	RenewPage();
    }

    public void OpenEquipmentList(int equipmentKind)
    {
        // The position is saved before _equipmentKind changes, so it is stored under the kind
        // being left.
        SaveInfiniteScrollPosition();
        _equipmentKind = equipmentKind;
        RenewPage();
    }

    private void SaveInfiniteScrollPosition()
    {
        if (!_infiniteScroll.Initialized)
        {
            return;
        }

        // Removing any old entry first lets the Add below replace it without a duplicate-key
        // exception.
        if (_infiniteScrollPositions.ContainsKey(_equipmentKind))
        {
            _infiniteScrollPositions.Remove(_equipmentKind);
        }
        
        InfiniteScroll.ScrollPosition scrollPosition = _infiniteScroll.SaveScrollPosition();
        _infiniteScrollPositions.Add(_equipmentKind, scrollPosition);
    }

	private void RenewOnEquipmentChange(EquipmentInventoryDelta equipmentInventoryDelta)
	{
	    // Notifications with no Delta are ignored and leave the page as it is.
	    if (equipmentInventoryDelta.Delta == null) return;
        
        RenewPage();
	}

    private void RenewPage()
    {
        _items.Clear();

        var kindTypes = Enum.GetNames(typeof(EquipmentKind));
        // Tests whether _equipmentKind names a defined kind. For -1, ToString gives "-1", which
        // matches no name, so the else branch lists all kinds.
        if (kindTypes.Contains(((EquipmentKind)_equipmentKind).ToString()))
        {
            // Kind 0 is read from the set list; every other kind is read by kind.
            var list = (_equipmentKind == 0) ? Game.State.Inventory.GetEquipmentSetItems() : Game.State.Inventory.GetEquipmentItems((EquipmentKind)_equipmentKind);
            if (list.Count != 0)
            {
                // Sorts by the number taken from each item's cropped id, highest first.
                list = list.OrderByDescending(e => new ItemId(e.EquipmentDescriptorWithLevelCroppedId).Number).ToList();
                _items.Add((EquipmentKind) _equipmentKind);
                _items.AddRange(list.ToArray());
            }
        }
        else
        {
            // In the unfiltered view every kind, 0 included, goes through GetEquipmentItems.
            foreach (var type in Enum.GetValues(typeof(EquipmentKind)))
            {
                var list = Game.State.Inventory.GetEquipmentItems((EquipmentKind) (int) type);
                if (list.Count == 0)
                {
                    continue;
                }

                list = list.OrderByDescending(e => new ItemId(e.EquipmentDescriptorWithLevelCroppedId).Number).ToList();
                _items.Add(type);
                _items.AddRange(list.ToArray());
            }
        }
        
        // Restores the saved position for this filter if there is one; otherwise the content is
        // rebuilt.
        if (_infiniteScrollPositions.Keys.Contains(_equipmentKind))
        {
            _infiniteScroll.RefreshContent(_infiniteScrollPositions[_equipmentKind]);
        }
        else
        {
            _infiniteScroll.RebuildContent();
        }
        _infiniteScroll.MarkForRefresh = true;

        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Same recycling pattern as the scroller expects: a new instance is made only when obj is
    /// null, and it is always re-initialised. Type 0 is an equipment item and type 1 a kind header.
    /// </summary>
    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        if (obj == null) 
        {
            if (itemType == 0)
                obj = Instantiate(_itemPrefab.gameObject);

            if (itemType == 1)
                obj = Instantiate(_separatorPrefab.gameObject);
        }

        if (itemType == 0)
        {
            var item = obj.GetComponent<WorkshopEquipmentItemWidget>();
            item.Init((EquipmentItem)_items[index]);
        }
	    if (itemType == 1)
	    {
            var item = obj.GetComponent<WorkshopTypeSeparatorItem>();
            item.Init((EquipmentKind)(int)_items[index]);
	    }
		return obj;
    }

    public int GetItemCount()
    {
	    return _items.Count;
    }

    public int GetItemType(int index)
    {
        // Anything that is not an EquipmentItem is a kind header.
        return _items[index] is EquipmentItem ? 0 : 1;
    }

    protected override void DeactivateCore()
    {
        // Stores the position under the current filter, so the next RenewPage with that filter
        // restores it.
        SaveInfiniteScrollPosition();
        base.DeactivateCore();
    }
}
