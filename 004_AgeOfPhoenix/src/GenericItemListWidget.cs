/*
 * A list entry for one item type across all its rarities. Init records how many of each rarity the
 * player holds in a RarityCountData, and the bindings read that data for per-rarity counts,
 * emptiness and selection. OnClick stores the chosen rarity, passes the chosen item to the
 * callback and raises Click. It then defers SetActive, which switches _itemId to that rarity and
 * rebinds everything. ShowInfo opens the gem info popup for gems, or the craft tab for equipment
 * that has a craft recipe.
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

public class GenericItemListWidget : Binding.APropertyBindableBehaviour, ITutorialValueObject
{
	public event Action Click;
	[SerializeField]
	bool _preferSmallIcon;

	[Bindable]
	AsyncSprite ItemIcon
	{
		get
		{
			// The icon is loaded for the id at its current rarity, which SetActive changes.
			return IconPreloader.LoadIcon(_itemId.GetWithRarity(_itemId.Rarity), _preferSmallIcon);
		}
	}

	[Bindable]
	string HaveCount { get { return _haveCount; } }

	/// <summary>
	/// Set only by SetCount, so Init(ItemId) on its own leaves it unchanged.
	/// </summary>
	protected string _haveCount;

	[Bindable]
	public string Name
	{
		get
		{
			return _itemId.GetLocalizedName();
		}
	}

	[Bindable]
	private string Description
	{
		get { return _itemId.GetLocalizedDescription(); }
	}

	[Bindable]
	string GetRarityCount(int rarity)
	{
		return _availableIngredients.Get((ItemRarityKind)rarity).ToString();
	}

	[Bindable]
	public bool IsActive { get; set; }

	[Bindable]
	bool ItemChoosen(int rarity)
	{
		// True only while the widget is active and this rarity is the chosen one.
		return IsActive && _choosenRarity == rarity;
	}

	[Bindable]
	public InventoryItem GetChoosenItem
	{
		get
		{
			// Builds a new InventoryItem on every read, holding the chosen rarity's id and count.
			var id = _itemId.GetWithRarity((ItemRarityKind)_choosenRarity);
			return new InventoryItem
			{
				Count = _availableIngredients.Get((ItemRarityKind)_choosenRarity),
				Itemid = id.Str
			};
		}
	}

	[Bindable]
	bool IsEmpty(int rarity)
	{
		return _availableIngredients.Get((ItemRarityKind)rarity) == 0;
	}

	[SerializeField]
	Transform[] _rarityItems = new Transform[] { };

	ItemId _itemId;
	int _choosenRarity;
	private RarityCountData _availableIngredients;
	private Action<InventoryItem> _onClickAction;

	public void Init(ItemId itemId, Action<InventoryItem> onClickAction = null)
	{
		_itemId = itemId;
		_onClickAction = onClickAction;
		var availableIngredients = new RarityCountData(0);
		_availableIngredients = availableIngredients;
		// Adds one count for each value of ItemRarityKind.
		foreach (var rarity in Enum.GetValues(typeof(ItemRarityKind)).Cast<ItemRarityKind>())
		{
			// For equipment, each owned piece whose cropped descriptor id equals the
			// rarity-specific id is counted, so three matching pieces give 3. For other kinds, the
			// inventory count is used.
			availableIngredients.Add(rarity, _itemId.Kind == ItemKind.Equipment
				? (uint)Game.State.Equipment.GetAllItems().FindAll(item => item.EquipmentDescriptorWithLevelCroppedId == _itemId.GetWithRarity(rarity).Str).Count
				: (uint)Game.State.Inventory.Get(_itemId.GetWithRarity(rarity).Str));
		}
	}

	public void Init(InventoryItem inventoryItem, Action<InventoryItem> onClickAction = null)
	{
		// The id's own rarity is used only as a base, because Init looks up every rarity itself.
		Init(new ItemId(inventoryItem.Itemid), onClickAction);
		SetCount(inventoryItem.Count);
	}

	public void SetCount(ulong count)
	{
		_haveCount = count.ToCommaString();
	}

	public void OnClick(int rarity)
	{
		_choosenRarity = rarity;
		if (_onClickAction != null)
			_onClickAction(IsEmpty(rarity) ? null : GetChoosenItem);
		if (Click != null)
			Click();

		// Deferred through the dispatcher, so activation and rebinding happen after the callback
		// and Click handlers have run.
		UnityTools.Threading.UnityDispatcher.Instance.DispatchLater(() => SetActive(true, rarity));
	}

	public void ShowInfo()
	{
		if (_itemId.Kind == ItemKind.Gem)
		{
			Game.UI.Manager.OpenPopup(PopupId.GemInfoPopUp, new GemInfoContent.GemInfoData
			{
				Gem = new InventoryItem { Itemid = _itemId.Str }
			});
		}
		else if (_itemId.Kind == ItemKind.Equipment)
		{
			// The recipe is looked up by cropped id. If no recipe is found, nothing opens.
			var recipe = Game.Data.GetCraftRecipeDescriptor(_itemId.CroppedId);

			if (recipe != null)
			{
				var tab = Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem);
				tab.Open(recipe);
			}
		}
	}

	public void SetActive(bool value, int rarity = 0)
	{
		this.IsActive = value;

		if (this.IsActive)
		{
			// Switching the id to the chosen rarity changes the icon, name and description;
			// deactivating resets it to Simple.
			_itemId = _itemId.GetWithRarity((ItemRarityKind)rarity);
		}
		else
		{
			_itemId = _itemId.GetWithRarity(ItemRarityKind.Simple);
		}
		// The chosen rarity is stored even when deactivating, but ItemChoosen still returns false
		// while inactive.
		_choosenRarity = rarity;
		RebindAll();
	}

	public void SetChoosenRarity(int rarity)
	{
		_choosenRarity = rarity;
	}

	public object GetTutorialValue()
	{
		// Returns the id string, which reflects the rarity most recently set by SetActive.
		return _itemId.Str;
	}

	public Transform GetRarityTransformByIndex(int idx)
	{
		// An index past the end of the array returns null instead of throwing.
		if (_rarityItems.Length > idx)
		{
			return _rarityItems[idx];
		}
		return null;
	}
}
