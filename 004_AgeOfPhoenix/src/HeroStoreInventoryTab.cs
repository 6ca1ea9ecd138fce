/*
 * Lists item-store goods for one category in a virtualized scroll, and lets a loot item expand
 * into a panel showing its contents. _data holds the rows: a null entry marks the expanded panel
 * and sits right after _selectedItem, which GetItemType reports as type 1 and GetListItem fills
 * from _selectedItem. FillItemsList rebuilds _data from shop data and inventory on activation,
 * filter changes, and inventory changes that touch non-resource items. It reinserts the
 * placeholder so the expansion survives a rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class HeroStoreInventoryTab : ATab, IContentFiller
{
	[SerializeField]
	private InfiniteScroll _infiniteScroll;

	[SerializeField]
	private GenericItemWidget _itemPrefab;

	[SerializeField]
	private WidgetContentPanel _contentPanelPrefab;

	[SerializeField]
	private GoToggleGroup _toggleGroup;

	public static readonly List<string> MaterialChestIds = new List<string>
	{
		"Loot101175",
		"Loot101176",
		"Loot101177",
		"Loot101178"
	};

	private bool _showOnlyExistsItems;

	/// <summary>
	/// Set by OpenOnMaterialsChest and consumed once in ActivateCore.
	/// </summary>
	private bool _needScrollToMaterialsChest;

	private ShopItemDescriptor _selectedItem;

	public enum CategoryKind
	{
		Treasure = 1,
		Resources,
		Boosts,
		Bonuses,
		Military
	}

	/// <summary>
	/// Category values start at 1, while the bound Filter index starts at 0.
	/// </summary>
	private CategoryKind _filter = CategoryKind.Treasure;

	private List<ShopItemDescriptor> _data;

	[Bindable]
	public int Filter
	{
		get
		{
			return (int)(_filter - 1);
		}
		set
		{
			// Filter index 2 maps to 3, Boosts; the list is only rebuilt and scrolled to the top
			// when the category actually changes.
			CategoryKind categoryKind = (CategoryKind)(value + 1);
			if (_filter != categoryKind)
			{
				_filter = categoryKind;
				FillItemsList(true);
			}
		}
	}

	[Bindable]
	private bool ShowOnlyExistsItems
	{
		get
		{
			return _showOnlyExistsItems;
		}
		set
		{
			_showOnlyExistsItems = value;
			// Rebuilds without resetting the scroll position.
			FillItemsList(false);
		}
	}

	public void OpenOnMaterialsChest()
	{
		_needScrollToMaterialsChest = true;
		// Written to the field rather than the property so no rebuild runs before the window
		// activates.
		_showOnlyExistsItems = false;
		OpenWindow();
	}

	protected override void ActivateCore(object data)
	{
		// The scroll resets to the top only when history moves forward.
		FillItemsList(HistoryMovingForward);
		// The subscription is tied to Lifetime.
		Game.State.Inventory.OnListenInventoryChanged(Lifetime, OnInventoryChanged);
		if (_needScrollToMaterialsChest)
		{
			// Switches to the first toggle, then scrolls to the first materials chest if it is in
			// the list.
			_toggleGroup.SwitchToDelayed(0);
			int index = _data.FindIndex((ShopItemDescriptor item) => item.Id == MaterialChestIds[0]);
			if (index >= 0)
			{
				_infiniteScroll.RefreshContent(index);
			}
			_needScrollToMaterialsChest = false;
		}
	}

	public void SwitchExistsFilterState()
	{
		ShowOnlyExistsItems = !ShowOnlyExistsItems;
	}

	private void OnInventoryChanged(InventoryItems inventoryItems)
	{
		// Pure resource changes do not rebuild the list.
		if (inventoryItems.Items.Any((InventoryItem item) => !item.IsResource()))
		{
			FillItemsList();
		}
	}

	private void FillItemsList(bool resetListPosition = false)
	{
		// Builds the token expected in an item's ';'-separated Shop field, such as the ItemStore
		// number followed by "_3" for Boosts; an item matches only on an exact token.
		string filter = (int)ShopKind.ItemStore + "_" + (int)_filter;
		_data = new List<ShopItemDescriptor>();
		if (ShowOnlyExistsItems)
		{
			_data = Game.Data.GetAllShopItems().Where(delegate(ShopItemDescriptor item)
			{
				if (!item.Shop.Split(';').Where((string i) => !string.IsNullOrEmpty(i)).Contains(filter))
				{
					return false;
				}
				InventoryItem existingItem = Game.State.Inventory.AllItems().Find((InventoryItem inventoryItem) => inventoryItem.Itemid == item.Id);
				// Exists-only mode keeps items the inventory holds with a non-zero count.
				return existingItem != null && existingItem.Count != 0;
			}).ToList();
		}
		else
		{
			_data = Game.Data.GetAllShopItems().Where(delegate(ShopItemDescriptor item)
			{
				if (!item.Shop.Split(';').Where((string i) => !string.IsNullOrEmpty(i)).Contains(filter))
				{
					return false;
				}
				// Otherwise an item shows if it is enabled for sale or still owned.
				return item.IsEnabled || Game.State.Inventory.AllItems().Any((InventoryItem inventoryItem) => inventoryItem.Itemid == item.Id && inventoryItem.Count != 0);
			}).ToList();
		}
		if (_selectedItem != null)
		{
			int selectedIndex = _data.FindIndex((ShopItemDescriptor item) => item.Id == _selectedItem.Id);
			if (selectedIndex >= 0)
			{
				// Restores the expansion panel after the selected item when it survives the
				// rebuild.
				_data.Insert(selectedIndex + 1, null);
			}
		}
		if (resetListPosition)
		{
			_infiniteScroll.RefreshContent(0);
		}
		else
		{
			_infiniteScroll.RefreshContent();
		}
		RebindAll();
	}

	private void SetupInventoryItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
	{
		ItemId itemId = new ItemId(shopItem.Id);
		widget.Init(shopItem, itemId.CanApplyFromShop());
		widget.BuyVisible = shopItem.IsEnabled;
		// Only loot items react to clicks, by toggling their contents panel.
		if (itemId.Kind == ItemKind.Loot)
		{
			widget.Click += delegate
			{
				WidgetOnClick(shopItem);
			};
		}
		widget.MakeBindReadyAndRebindAll();
	}

	private void WidgetOnClick(ShopItemDescriptor item)
	{
		// Materials chests never expand.
		if (ItemStoreTab.MaterialChestIds.Any((string id) => id == item.Id))
		{
			return;
		}
		if (_selectedItem != item)
		{
			if (_selectedItem != null)
			{
				int selectedIndex = _data.FindIndex((ShopItemDescriptor i) => i.Id == _selectedItem.Id);
				if (selectedIndex >= 0)
				{
					// Removes the previous selection's placeholder; if that item left the list,
					// the selection is just cleared.
					_data.RemoveAt(selectedIndex + 1);
				}
				else
				{
					_selectedItem = null;
				}
			}
			int placeholderIndex = _data.FindIndex((ShopItemDescriptor i) => i.Id == item.Id) + 1;
			// Inserts a placeholder unless one already follows the clicked item.
			if (placeholderIndex >= _data.Count || _data[placeholderIndex] != null)
			{
				_data.Insert(placeholderIndex, null);
			}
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

	private void SetupLootContainer(WidgetContentPanel widget, ShopItemDescriptor shopItem)
	{
		widget.Init(Game.Data.GetLootContainer(shopItem.Id));
		RectTransform panelRect = widget.GetComponent<RectTransform>();
		// Panel height grows with slot count: 3 slots give 3 * 110 + 100 = 430.
		panelRect.sizeDelta = new Vector2(panelRect.sizeDelta.x, Game.Data.GetLootContainer(shopItem.Id).Slots.Count * 110 + 100);
	}

	public GameObject GetListItem(int index, int itemType, GameObject obj)
	{
		if (itemType == 0)
		{
			// A recycled object is reused; a new prefab instance is created only when none is
			// passed.
			obj = obj ?? UnityEngine.Object.Instantiate(_itemPrefab.gameObject);
		}
		if (itemType == 1)
		{
			obj = obj ?? UnityEngine.Object.Instantiate(_contentPanelPrefab.gameObject);
		}
		if (itemType == 0)
		{
			SetupInventoryItem(obj.GetComponent<GenericItemWidget>(), _data[index]);
		}
		if (itemType == 1)
		{
			SetupLootContainer(obj.GetComponent<WidgetContentPanel>(), _selectedItem);
		}
		return obj;
	}

	public int GetItemCount()
	{
		return _data.Count;
	}

	public int GetItemType(int index)
	{
		return (_data[index] == null) ? 1 : 0;
	}
}
