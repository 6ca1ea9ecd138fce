/*
 * Extends the craft tab with a row of ingredient widgets. Each UpdateUI works out what every slot
 * shows, either the player's selected inventory item or a zero-count placeholder, and then
 * re-initializes the widgets with selection callbacks. Picks from a widget and bulk picks through
 * ChooseItemsByRarity both go through SelectItemRarity, which does nothing when the rarity panel
 * is unavailable for that slot.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

public class Forge_CraftItemStandaloneTab : Forge_CraftItemTab
{
	[SerializeField]
	private GenericItemListWidget[] _items;
	/// <summary>
	/// Four fixed slots, indexed alongside _selectedSlotItems and CroppedIngredientIds.
	/// SetupWidgets reads one entry per widget, so _items should not outnumber them.
	/// </summary>
	private InventoryItem[] _sectedItem = new InventoryItem[4];

	public override void UpdateUI()
	{
		base.UpdateUI();

		SetupSelectItems();
		SetupWidgets();
	}

	private void SetupSelectItems()
	{
		for (var i = 0; i < _sectedItem.Length; i++)
		{
			if (_selectedSlotItems[i] != null)
			{
				_sectedItem[i] = Game.State.Inventory.GetEx(_selectedSlotItems[i]);
			}
			else
			{
				// An empty slot shows a zero-count placeholder of the ingredient at Simple rarity.
				var itemId = new ItemId(_recipeDesc.CroppedIngredientIds[i]);
				var croppedIdStr =  itemId.GetWithRarity(ItemRarityKind.Simple).Str;
				// While crafting is in progress, a slot holding a non-resource shows the equipment
				// being crafted from in place of the Simple-rarity ingredient.
				if (InProgress)
				{
					var craftedItem = Game.State.CraftQueue.CraftedFrom.Items[i];
					if (!craftedItem.IsResource())
					{
						if (Game.State.CraftQueue.CraftedFromItem != null)
							croppedIdStr = Game.State.CraftQueue.CraftedFromItem.EquipmentDescriptorWithLevelCroppedId;
						else
							croppedIdStr = craftedItem.Itemid;
					}
				}
				_sectedItem[i] = new InventoryItem(croppedIdStr, 0);
			}
		}
	}

	private void SetupWidgets()
	{
		for (var i = 0; i < _items.Length; i++)
		{
			var itemId = new ItemId(_sectedItem[i].Itemid);
			// The loop index is copied so that each callback captures its own slot.
			var index = i;
			_items[i].Init(itemId, currItem =>
			{
				// A null pick resets the widget to the slot's stored item and its rarity.
				if (currItem == null)
				{
					currItem = _sectedItem[index];
					_items[index].SetChoosenRarity((int)currItem.Rarity);
				}
				SelectItemRarity(currItem, index);
			});
			_items[i].SetActive(true, (int)_sectedItem[i].Rarity);
		}
	}

	private void SelectItemRarity(InventoryItem item, int index)
	{
		if (!IsRarityPanelAvailable(index))
			return;
		
		InitRarityPanelForItem(index);
		ChooseItemRarity((int)item.Rarity);
		
		_sectedItem[index] = item;

		if (item.Count > 0)
		{
			_items[index].SetActive(_sectedItem[index].CroppedId == item.CroppedId,
				(int)_sectedItem[index].Rarity);
		}

		CloseItemRarityPanel();

	}

	public void ChooseItemsByRarity(int rarity)
	{
		for (var i = 0; i < _items.Length; i++)
		{
			_items[i].SetChoosenRarity(rarity);
			var curItem = _items[i].GetChoosenItem;
			// Only slots that have stock at the chosen rarity are switched and reselected. The
			// others keep their current item.
			if (curItem.Count > 0)
			{
				_items[i].SetActive(true, rarity);
				SelectItemRarity(curItem, i);
			}
		}
	}

	private void DeactivateWidgets()
	{
		_items.ForEach(widget => widget.SetActive(false, 0));
	}
}
