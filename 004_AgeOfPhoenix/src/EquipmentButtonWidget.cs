/*
 * A bindable widget that exposes facts about one EquippedSet and its position in a list to the
 * binding system. Init must supply the set and index before bound members are read. Most members
 * return false while no set is assigned, and compare the set's cropped component ids with its
 * equipped items.
 */
using System;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;

public class EquipmentButtonWidget : APropertyBindableBehaviour
{
    EquippedSet _itemSet;
    int _colorIndex;

    /// <summary>
    /// Init's set index is cast to these six values in declaration order, 0 being FirstSetColor.
    /// </summary>
    enum SlotColor
    {
        FirstSetColor,
        SecondSetColor,
        ThirdSetColor,
        ForthSetColor,
        FifthSetColor,
        SixthSetColor
    }

    /// <summary>
    /// True when the slot index is below the number of cropped component ids, e.g. with 4 ids
    /// indexes 0–3 are true.
    /// </summary>
    [Bindable]
    bool IsIndexInTier(int index)
    {
        if (_itemSet == null)
            return false;
        return _itemSet.EquipmentComponentsCroppedIds.Count > index;
    }

    /// <summary>
    /// Grows by 0.035 per cropped component id, e.g. 4 ids give 0.14; this reads _itemSet without a
    /// null check, so Init must run first.
    /// </summary>
    [Bindable]
    public float StartCirclePerсent
    {
        get { return 0.035f*_itemSet.EquipmentComponentsCroppedIds.Count; }
    }

    [Bindable]
    bool IsIndexInItemCount(int index)
    {
        if (_itemSet == null)
            return false;
        return _itemSet.equippedItems.Count > index;
    }

    public void Init(EquippedSet set, int setIndex)
    {
        _itemSet = set;
        _colorIndex = setIndex;
    }

    [Bindable(ReturnType = typeof(SlotColor))]
    Enum ColorIndex
    {
        get { return (SlotColor) _colorIndex; }
    }

    /// <summary>
    /// True when the number of equipped items equals the number of cropped component ids.
    /// </summary>
    [Bindable]
    bool IsFullSetEquipped
    {
        get
        {
            if (_itemSet == null)
                return false;
            return _itemSet.EquipmentComponentsCroppedIds.Count == _itemSet.equippedItems.Count;
        }
    }
}
