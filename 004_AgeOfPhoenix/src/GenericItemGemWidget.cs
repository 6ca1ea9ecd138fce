/*
 * Shows one gem or item in a panel: its icon, category icon, localized name and number, how many
 * the player holds, its rarity, and one child widget for each boost in its gem level descriptor.
 * One of the two Init overloads must run before any binding reads a property, because every getter
 * reads _itemId, _inventoryItem or _gemDescriptor. Both overloads fill those three fields and then
 * call FillBoosts, which rebuilds _itemsContainer from the descriptor's boosts.
 */
using System;
using System.Linq;
using UnityEngine;
using Binding;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;


public class GenericItemGemWidget : AnItemsPanel, ITutorialValueObject
{
    [SerializeField]
    private GenericBindableWidget _bonusItemPrefab;

    [SerializeField]
    private bool _preferSmallIcon;

    private ItemId _itemId;
    private InventoryItem _inventoryItem;

    [Bindable]
    bool HaveCountVisible { get { return true; } }

    [Bindable]
    AsyncSprite ItemIcon
    {
        get
        {
            return IconPreloader.LoadIcon(_itemId, _preferSmallIcon);
        }
    }

    [Bindable]
    AsyncSprite ItemCategoryIcon
    {
        get
        {
            return IconPreloader.LoadCategoryIcon(_itemId);
        }
    }

    [Bindable]
    string ItemValue
    {
        get
        {
            return _itemId.GetLocalizedNumber();
        }
    }

    [Bindable]
    string HaveCount
    {
        get
        {
            return _inventoryItem.Count.ToCommaString();
        }
    }

    [Bindable]
    string Name
    {
        get
        {
            return _itemId.GetLocalizedName();
        }
    }

    [Bindable]
    ItemRarityKind Rarity
    {
        get
        {
            return _itemId.Rarity;
        }
    }

    [Bindable(ReturnType = typeof(ItemKind))]
    Enum CurrentItemKind
    {
        get
        {
            return _itemId.Kind;
        }
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    [BindableDesc("Deprecated", true)]
    Enum ItemRarity
    {
        get
        {
            // Gems always report Simple here whatever their id's rarity; GemRarity gives the real
            // one.
            return _inventoryItem.Kind == ItemKind.Gem ? ItemRarityKind.Simple : Rarity;
        }
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    [BindableDesc("Deprecated", true)]
    Enum GemRarity
    {
        get
        {
            return _itemId.Rarity;
        }
    }

    [Bindable]
    bool IsGem
    {
        get
        {
            return _inventoryItem.Kind == ItemKind.Gem;
        }
    }

    /// <summary>
    /// Not bindable, and reads only the first boost in the descriptor.
    /// </summary>
    string BoostName
    {
        get
        {
            return _gemDescriptor.Boosts[0].GetBoostName();
        }
    }
    MelteLio.StrategyX.Common.Api.GemLevelDescriptor _gemDescriptor;

    public void Init(GemLevelDescriptor item)
    {
        // Searches the player's gems for this descriptor's gem id. If several entries match, the
        // first one is used.
        var gems = Game.State.Inventory.GetGems().Where(gem => gem.Itemid == item.GemId).ToList();
        // When the player holds none of this gem, a zero-count placeholder is used so HaveCount
        // shows "0".
        _inventoryItem = gems.Count == 0 ? new InventoryItem { Itemid = item.GemId, Count = 0 } : gems.First();
        _itemId = new ItemId(item.GemId);
        _gemDescriptor = item;

        FillBoosts();
    }

    public void Init(InventoryItem item)
    {
        _inventoryItem = item;
        _itemId = new ItemId(item.Itemid);
        // The descriptor is looked up from the item id, so the boosts match the item the player
        // holds.
        _gemDescriptor = Game.Data.GetGemLevelDescriptor(item.Itemid);

        FillBoosts();

    }

    private void FillBoosts()
    {
        _itemsContainer.ResetItems<GenericBindableWidget, SimpleBoostValue>(_bonusItemPrefab, _gemDescriptor.Boosts, (widget, item) =>
        {
            widget.SetValue("Name", item.GetLocalizedName());
            // Percent boosts are recognised only by their kind's enum name ending in "Percent".
            var isPercent = item.Kind.ToString().EndsWith("Percent");
            var value = (float)item.Value;
            // Percent values are stored in tenths, so 125 shows as "12.5%", while a non-percent
            // value of 125 shows as "125".
            widget.SetValue("Value", isPercent ? string.Format("{0}%", value / 10f) : string.Format("{0}", value));
        });
    }

    /// <summary>
    /// Always returns null.
    /// </summary>
    public object GetTutorialValue()
    {
        return null;
    }
}
