/*
 * Bindable list item for one avatar choice; SelectItem passes the item itself to OnItemSelect when
 * a handler is set.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class PlayerChangeUserpicItem : Binding.APropertyBindableBehaviour
{
    [Binding.Bindable] AsyncSprite AvatarSprite { get; set; }

    [Binding.Bindable] bool IsSelected { get; set; }

    public void Init()
    {
        
    }

    public void SelectItem()
    {
        if (OnItemSelect != null) 
            OnItemSelect(this);
    }

    public Action<PlayerChangeUserpicItem> OnItemSelect;
}
