/*
 * One resource row in the help tab. It holds the sendable maximum (owned count capped by the tab's
 * per-send limit), the selected amount and a callback to the owning tab. Slider moves go through
 * OnSliderValueChanged, which notifies the owner. SetSliderValue changes the amount with the
 * slider callback muted, so owner-driven trimming does not notify back. Initialize must run before
 * binding, because it loads the inventory entry that the icon, name and limits come from.
 */
using System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

public class Market_ResourcesHelpTabItem : APropertyBindableBehaviour {
    /// <summary>
    /// Always min(owned count, _maxToSend) as of the last Initialize or RefreshMaxResourses.
    /// </summary>
    private ulong _maxValue;
    private ulong _selected;
    private ulong _maxToSend;
    private Action<Market_ResourcesHelpTabItem> _onChangeValue;

    private ResourceType _resource;
    private InventoryItem _inventoryItem;
    private ItemId _itemId;

    private bool _ignoreValueChanged = false;

    #region binding

    [Bindable]
    private AsyncSprite Icon {
        get { return _itemId.LoadIcon(); }
    }

    [Bindable]
    private string Name {
        get { return _itemId.GetLocalizedName(); }
    }

    [Bindable]
    private float MaxValue {
        get { return _maxValue; }
    }

    [Bindable]
    private float Selected {
        get { return _selected; }
        set {
            // The bound float is truncated when stored.
            _selected = (ulong) value;
            RebindAll();
        }
    }

    [Bindable]
    private string SelectedText {
        get {
            return _selected.ToCommaString();
        }
        set {
            long res;
            // Thousands separators are removed, so "1,500" becomes 1500. Text that fails to parse
            // leaves res at 0, and the result is clamped to 0.._maxValue. This path does not
            // notify the owner.
            value = value.Replace(".", String.Empty).Replace(",",String.Empty);
            long.TryParse(value, out res);
            Selected = Mathf.Clamp(res, 0, _maxValue);

        }
    }

    [Bindable]
    private string MaxText {
        get { return _maxValue.ToCommaString(); }
    }

    [Bindable]
    private bool SliderIsEnable {
        get { return MaxValue > 0; }
    }
    #endregion

    #region property

    public ulong SelectedValue {
        get { return _selected; }
        set {
            // Assigning the same value skips the rebind.
            if(value != _selected) {
                Selected = value;
            }
        }
    }

    public ResourceType ResourceType {
        get { return _resource; }
    }
    #endregion



    #region func

    public void Initialize(ResourceType resourceType, Action<Market_ResourcesHelpTabItem> OnValueChange, ulong maxToSend) {
        _resource = resourceType;
        _maxToSend = maxToSend;
        _inventoryItem = Game.State.Inventory.GetEx(resourceType.ToItemId());
        _itemId = new ItemId(_inventoryItem.Itemid);
        // For example, owning 800 with a limit of 500 gives a maximum of 500.
        _maxValue = (ulong) Mathf.Min(_inventoryItem.Count, _maxToSend);
        _onChangeValue = OnValueChange;
        MakeBindReadyAndRebindAll();
    }

    public void OnSliderValueChanged(Slider slider) {
        if(_ignoreValueChanged) {
            return;
        }
        // The slider value is rounded up to a whole amount, so 12.3 becomes 13.
        _selected = (ulong)Mathf.CeilToInt(slider.value);
        RebindAll();
        if (_onChangeValue != null) _onChangeValue(this);
    }

    public void SetSliderValue(ulong value) {
        _ignoreValueChanged = true;
        Selected = value;
        _ignoreValueChanged = false;
    }

    public void RefreshMaxResourses() {
        _inventoryItem = Game.State.Inventory.GetEx(_resource.ToItemId());
        _itemId = new ItemId(_inventoryItem.Itemid);
        // Owned counts can fall below the current selection; this updates the maximum and
        // lowers _selected to it when needed, and the owner then recomputes its total.
        _maxValue = (ulong)Mathf.Min(_inventoryItem.Count, _maxToSend);
        var lowered = _selected > _maxValue;
        if (lowered) _selected = _maxValue;
        RebindAll();
        if (lowered && _onChangeValue != null) _onChangeValue(this);
    }

    public void Refresh() {
        // Only the inventory entry is re-read; _maxValue and the selection are unchanged.
        _inventoryItem = Game.State.Inventory.GetEx(_resource.ToItemId());
        RebindAll();
    }

    #endregion

}
