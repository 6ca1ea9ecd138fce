/*
 * Drives a data-bound item widget (icon, name, counts, set and rarity details, buy and apply
 * buttons) for an item identified by an ItemId. Each Init overload funnels through Init(ItemId,
 * bool), which classifies the item and rebinds, then layers source-specific state such as owned
 * count, applicability and gold price before rebinding again. Buy and Apply go through
 * caller-supplied actions when set, or else through Game.Rpc calls whose completion refreshes the
 * count or chains into Apply. Binding getters are computed on each rebind from the item id and
 * game data rather than cached.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using GDConsts = MelteLio.StrategyX.Common.GD.GDConsts;
using ItemId = MelteLio.StrategyX.Common.Api.ItemId;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Utils;

public class GenericItemWidget : APropertyBindableBehaviour, IPointerClickHandler, ITutorialValueObject
{
	public event Action Click;

	[SerializeField]
	private bool _preferSmallIcon;

	/// <summary>
	/// Invoked after an RPC apply finishes and UpdateItem has refreshed the count; it does not run
	/// when ApplyAction handles the apply.
	/// </summary>
	public Action OnApplyCallback;

	/// <summary>
	/// Preformatted text, usually comma-grouped, that the HaveCount getter tries to reparse.
	/// </summary>
	protected string _haveCount;
	protected bool _hideHaveCount;
	private ItemId _itemId;
	private ulong _goldPrice;
	private bool _buyVisible;
	private bool _canApply;
	private NumberUsageKind _numberUsage;
	private bool _isNegative;
	private bool _autoApply;
	private bool _neededUserConfirm;
	private bool _isNamePreviewOpened;
	private bool _isRecommended;

	private GemId _gemId;

	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
		if (Click != null)
			Click();
	}

	[Bindable]
	public bool BuyVisible { get { return AutoApply && _canApply ? false : _buyVisible; } set { _buyVisible = value; } }

	[Bindable]
	public bool AutoApply
	{
		// The stored flag counts only if something can perform the apply: a caller-supplied
		// ApplyAction or a kind listed in GDConsts.AppliableCards.
		get { return _autoApply && (ApplyAction != null || GDConsts.AppliableCards.Contains(_itemId.Kind)); }
		set { _autoApply = value; }
	}

	[Bindable]
	public bool IsNamePreviewOpened { get { return _isNamePreviewOpened; } set { _isNamePreviewOpened = value; RaisePropertyChanged("IsNamePreviewOpened"); } }

	[Bindable]
	bool IsNegative { get { return _isNegative; } }

	[Bindable]
	protected bool ApplyVisible { get { return _canApply && (ApplyAction != null || GDConsts.AppliableCards.Contains(_itemId.Kind)); } }

	[Bindable]
	bool BuyOrApplyVisible { get { return _buyVisible || ApplyVisible; } }
	[Bindable]
	bool HaveCountVisible { get { return !_hideHaveCount; } }

	[Bindable]
	AsyncSprite ItemIcon { get { return IconPreloader.LoadIcon(_itemId, _preferSmallIcon); } }

	[Bindable]
	AsyncSprite ItemCategoryIcon { get { return IconPreloader.LoadCategoryIcon(_itemId); } }

	[Bindable]
	string ItemValue
	{
		get
		{
			return _numberUsage == NumberUsageKind.Count ? _itemId.GetLocalizedNumber() : string.Empty;
		}
	}

	[Bindable]
	string HaveCount
	{
		get
		{
			int count;
			// Default int.TryParse rejects group separators, so "1234" is reformatted as "1,234",
			// while an already formatted "1,234" fails and is used as is; both get a "-" prefix
			// when negative.
			if (int.TryParse(_haveCount, out count))
				return (_isNegative ? "-" : string.Empty) + count.ToCommaString();

			return (_isNegative ? "-" : string.Empty) + _haveCount;
		}
	}

	[Bindable]
	bool IsSetItem
	{
		get
		{
			if (_itemId.Kind != ItemKind.Equipment)
				return false;

			// Equipment counts as a set item when its descriptor carries a non-empty set id.
			return !string.IsNullOrEmpty(Game.Data.GetEquipmentItemDescriptor(_itemId.CroppedId).CroppedSetId);
		}
	}

	[Bindable]
	string Name { get { return _itemId.GetLocalizedName(); } }

	[Bindable]
	SetDescriptor Set
	{
		get
		{
			if (_itemId.Kind != ItemKind.Equipment)
				return null;

			var croppedSetId = Game.Data.GetEquipmentItemDescriptor(_itemId.CroppedId).CroppedSetId;
			if (StringUtil.IsNullOrEmpty(croppedSetId))
				return null;

			return Game.Data.GetEquipmentSetDescriptor(croppedSetId);
		}
	}

	[Bindable]
	string SetName
	{
		get
		{
			return Set != null
				? new ItemId(Set.CroppedId).GetLocalizedName()
				: _itemId.GetLocalizedRarity();
		}
	}

	[Bindable(ReturnType = typeof(ItemRarityKind))]
	Enum SetRarity
	{
		get
		{
			// Without a set, yields the value equal to the member count of ItemRarityKind rather
			// than one of the tier values taken from a set.
			return Set != null
				? (ItemRarityKind)Set.Tier
				: (ItemRarityKind)Enum.GetValues(typeof(ItemRarityKind)).Length;
		}
	}

	[Bindable]
	string RarityName { get { return _itemId.GetLocalizedRarity(); } }

	[Bindable]
	string Description { get { return _itemId.GetLocalizedDescription(); } }

	[Bindable]
	string SetDescription
	{
		get
		{
			if (_itemId.Kind != ItemKind.Equipment)
				return null;

			// Equipment without a set still reaches this lookup, with Set formatted as null.
			return I2.Loc.ScriptLocalization.Get(string.Format("{0}_Desc", Set));
		}
	}

	[Bindable]
	string BuyPrice
	{
		get { return _goldPrice.ToCommaString(); }
	}

	[Bindable]
	bool HaveRarity { get { return _numberUsage == NumberUsageKind.Rarity; } }
	[Bindable]
	ItemRarityKind Rarity { get { return _numberUsage == NumberUsageKind.Rarity ? _itemId.Rarity : ItemRarityKind.None; } }

	[Bindable(ReturnType = typeof(ItemKind))]
	Enum CurrentItemKind { get { return _itemId.Kind; } }

	[Bindable(ReturnType = typeof(ItemRarityKind)), BindableDesc("Deprecated", true)]
	Enum ItemRarity { get { return Rarity; } }

	[Bindable]
	bool IsSetItemAbsentInInventory
	{
		get
		{
			if (_itemId.Kind != ItemKind.Equipment)
				return false;

			// True only for equipment that belongs to a set but is not itself in the inventory.
			return !Game.State.Inventory.IsItemPresentInInventory(_itemId.CroppedId) && Game.State.Inventory.IsItemInSet(_itemId.CroppedId);
		}
	}

	[Bindable]
	string RewardCount { get { return _itemId.Number.ToResourceString(); } }

	[Bindable]
	bool ShowRecomendedFrame { get { return _isRecommended; } }

	public string ShopItemId { get; private set; }

	public Action<ItemId> ApplyAction { get; set; }
	public Action<ItemId> BuyAction { get; set; }
	public Action<ItemId> BuyAndApplyAction { get; set; }

	public GemId GemId { get { return _gemId; } set { _gemId = value; } }

	/// <summary>
	/// Core initializer every other overload reaches. Resets number usage and the confirm flag, but
	/// leaves the count, apply, price and buy fields from any earlier call, so callers set those
	/// afterwards.
	/// </summary>
	public void Init(ItemId itemId, bool isNegative = false)
	{
		_isNegative = isNegative;
		_itemId = itemId;

		_numberUsage = NumberUsageKind.None;

		// Kinds chosen here show a numeric count (ItemValue); the second group shows a rarity
		// (HaveRarity, Rarity); all others show neither.
		switch (_itemId.Kind)
		{
			case ItemKind.HeroSkillPoints:
			case ItemKind.Booster:
			case ItemKind.Unit:
			case ItemKind.MasterTraining:
			case ItemKind.InfantryTraining:
			case ItemKind.CavalryTraining:
			case ItemKind.RangerTraining:
			case ItemKind.SiegeTraining:
			case ItemKind.MagicTraining:
			case ItemKind.BlackBox:
			case ItemKind.BlackHole:
				_numberUsage = NumberUsageKind.Count;
				break;
			case ItemKind.Equipment:
			case ItemKind.AllDemonWeapon:
			case ItemKind.AllFallenChest:
			case ItemKind.ReturnOfLoneWolf:
			case ItemKind.AllDiabolos:
			case ItemKind.AllMadKing:
			case ItemKind.AllOrc:
			case ItemKind.HelpY:
			case ItemKind.AllJelita:
				_numberUsage = NumberUsageKind.Rarity;
				break;
		}

		switch (_itemId.Kind)
		{
		case ItemKind.Skill:
			// Skill items must pass a yes/no confirmation in Apply before they are applied.
			_neededUserConfirm = true;
			break;
		default:
			_neededUserConfirm = false;
			break;
		}

		// Rebinds once here; overloads that change fields afterwards rebind again.
		MakeBindReadyAndRebindAll();
	}

	public void Init(GemId gemId)
	{
		_gemId = gemId;
		Init(new ItemId(_gemId.Id));
	}

	public void Init(MelteLio.StrategyX.Common.Api.InventoryItem inventoryItem, bool isNegative = false)
	{
		try
		{
			Init(new ItemId(inventoryItem.Itemid), isNegative);
			_haveCount = inventoryItem.Count.ToCommaString();
			// A positive count is required, and kinds excluded by IsItemApplyable never become
			// applicable.
			_canApply = inventoryItem.Count > 0 && IsItemApplyable(_itemId);

			if (Click != null)
				Click -= Click.GetInvocationList().Last() as Action;

			ApplyAction = null;
			OnApplyCallback = null;

			MelteLio.StrategyX.Common.Api.ShopItemDescriptor shopItemDescriptor;
			// Items with no shop entry hide the buy button and keep the previous gold price.
			if (!Game.Data.TryGetShopItemById(_itemId.Str, out shopItemDescriptor))
			{
				_buyVisible = false;
				MakeBindReadyAndRebindAll();
				return;
			}

			_goldPrice = shopItemDescriptor.GoldPrice;
			_buyVisible = true;

			MakeBindReadyAndRebindAll();
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}
	public void InitForReport(MelteLio.StrategyX.Common.Api.InventoryItem inventoryItem, bool isNegative = false)
	{
		try
		{
			Init(new ItemId(inventoryItem.Itemid), isNegative);
			// Formats the count with ToResourceString instead of the comma grouping used by Init.
			_haveCount = inventoryItem.Count.ToResourceString();
			_canApply = inventoryItem.Count > 0 && IsItemApplyable(_itemId);

			if (Click != null)
				Click -= Click.GetInvocationList().Last() as Action;

			MelteLio.StrategyX.Common.Api.ShopItemDescriptor shopItemDescriptor;
			if (!Game.Data.TryGetShopItemById(_itemId.Str, out shopItemDescriptor))
				return;

			_goldPrice = shopItemDescriptor.GoldPrice;
			_buyVisible = true;
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	public void Init(string material)
	{
		try
		{
			var itemId = new ItemId(material);
			Init(itemId);
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	public void Init(MelteLio.StrategyX.Common.Api.SlotItem slotItem)
	{
		try
		{
			var itemId = new ItemId(slotItem.InventoryItemId);
			Init(itemId);

			if (Click != null)
				Click -= Click.GetInvocationList().Last() as Action;

			_haveCount = slotItem.Count.ToCommaString();
			_canApply = false;
			_buyVisible = false;
			RebindAll();
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	public void Init(MelteLio.StrategyX.Common.Api.EquipmentItem item)
	{
		try
		{
			Init(new ItemId(item.EquipmentDescriptorWithLevelCroppedId));
			// Counts every owned equipment item sharing this item's leveled descriptor id.
			_haveCount = Game.State.Equipment.GetAllItems().Where(i => i.EquipmentDescriptorWithLevelCroppedId == item.EquipmentDescriptorWithLevelCroppedId).ToList().Count.ToString();
			RebindAll();
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	public void Init(MelteLio.StrategyX.Common.Api.ShopItemDescriptor shopItem, bool canApply = true)
	{
		try
		{
			ShopItemId = shopItem.Id;
			var itemIdStr = shopItem.Id;
			var itemId = new ItemId(itemIdStr);
			Init(itemId);

			// Unit items are counted under the kind name rather than the full shop id, so all unit
			// variants share one inventory entry.
			if (itemId.Kind == ItemKind.Unit)
				itemIdStr = ItemKind.Unit.ToString();

			var itemCount = Game.State.Inventory.Get(itemIdStr);

			_haveCount = itemCount.ToCommaString();
			// Applying requires both the caller's permission and a non-zero owned count.
			_canApply = canApply && itemCount != 0;
			_buyVisible = true;
			_isRecommended = false;
			_goldPrice = shopItem.GoldPrice;
			RebindAll();

			if (Click != null)
				Click -= Click.GetInvocationList().Last() as Action;
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	public void InitBooster(MelteLio.StrategyX.Common.Api.ShopItemDescriptor shopItem)
	{
		try
		{
			var shopBoosterDescriptor = Game.Data.GetBooster(shopItem.Id);
			var itemId = new ItemId(shopItem.Id);
			// Event-factor boosters are displayed from an id rebuilt from only its kind and Uid,
			// while the owned count still uses the full shop id.
			if (shopBoosterDescriptor.Value.Kind == MelteLio.StrategyX.Common.Api.BoostKind.EventFactor)
				Init(ItemId.Make(itemId.Kind, itemId.Uid));
			else
				Init(itemId);

			var itemCount = Game.State.Inventory.Get(shopItem.Id);

			_haveCount = itemCount.ToCommaString();
			_canApply = itemCount != 0;
			_buyVisible = true;
			_goldPrice = shopItem.GoldPrice;
			RebindAll();
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	public void SetCount(ulong count)
	{
		_haveCount = count.ToCommaString();
		// A count of zero disables apply; any other count enables it.
		_canApply = count != 0;

		RebindAll();
	}

	public void SetCountVisible(bool isVisible)
	{
		_hideHaveCount = !isVisible;
		RebindAll();
	}

	public void Buy()
	{
		// The id string is captured now so the asynchronous callback logs analytics for the item
		// that was bought.
		var id = _itemId.Str;
		// With auto-apply on and a combined action supplied, the caller handles buy and apply
		// together and no RPC is sent here.
		if (AutoApply && BuyAndApplyAction != null)
			BuyAndApplyAction(_itemId);
		else
		{
			var itemIdStr = _itemId.Str;
			Game.Rpc.BuyItem(new MelteLio.StrategyX.Common.Api.InventoryItemId { Id = itemIdStr })
				.Then(ack => OnBuyItemFulfilled(id, ack));
		}
	}

	void OnBuyItemFulfilled(string id, MelteLio.StrategyX.Common.Api.BoolAck ack)
	{
		// A gold shortage opens the shop's gold popup and stops; other failures still fall through
		// to BuyAction.
		if (!ack.Result && ack.ErrorMessageId == MelteLio.StrategyX.Common.Api.ErrorMessageId.NotEnoughGold)
		{
			Game.UI.OpenPopup(PopupId.NotEnoughGoldPopup, null);
			return;
		}

		if (BuyAction != null)
			BuyAction(_itemId);

		// Auto-apply follows only a successful purchase.
		if (AutoApply && ack.Result)
			Apply();

		if (ack.Result)
		{
			var itemId = new ItemId(id);
			// Logs the price and the gold balance read after the purchase completed.
			AnalyticsContext.LogItemBoughtEvent(_goldPrice, Game.State.Inventory.Gold.Count, itemId.Kind, itemId.CroppedId);
		}
	}

	public void Apply()
	{

		// For items that need confirmation, the popup's accept handler clears the flag and
		// re-enters Apply, so later calls skip the prompt until Init sets it again.
		if (_neededUserConfirm)
		{
			Game.UI.OpenPopup(
				PopupId.YesNoDialogPopUp, 
				new YesNoContent.Data 
				{ 
					Content = I2.Loc.ScriptLocalization.ResetHeroSkills_Hint,  
					AcceptEvent = () =>
					{
						_neededUserConfirm = false;
						Apply();
					}
				});
			return;
		}
		// A supplied ApplyAction replaces the RPC paths entirely, so UpdateItem and
		// OnApplyCallback are not run.
		if (ApplyAction != null)
			ApplyAction(_itemId);
		else
		{
			if (_itemId.Kind == MelteLio.StrategyX.Common.Api.ItemKind.Booster)
			{
				// Boosters are first checked by the booster state; if the check reports false,
				// nothing is sent.
				Game.State.Boosters.CanApplayBoost(_itemId, (canApply) =>
	            {
					if (canApply)
		                Game.Rpc.ApplyItem(new MelteLio.StrategyX.Common.Api.InventoryItemId { Id = _itemId.Str }).Then(r =>
						{
							UpdateItem();
							if (OnApplyCallback != null)
								OnApplyCallback();
		                });
		        });
			}
			else
	             Game.Rpc.ApplyItem(new MelteLio.StrategyX.Common.Api.InventoryItemId { Id = _itemId.Str }).Then(r =>
	                 {
	                     UpdateItem();
						 if (OnApplyCallback != null)
							 OnApplyCallback();
	                 });
		}
	}

	void UpdateItem()
	{
		// Rereads the owned count by the cropped id after the server applied the item.
		var itemCount = Game.State.Inventory.Get(_itemId.CroppedId);
		_haveCount = itemCount.ToCommaString();

		RebindAll();
	}

	/// <summary>
	/// Kinds listed here can never be applied from this widget; every other kind can.
	/// </summary>
	bool IsItemApplyable(ItemId itemId)
	{
		switch (itemId.Kind)
		{
			case ItemKind.ChestUnit:
			case ItemKind.HeroSkillPoints:
			case ItemKind.Equipment:
			case ItemKind.AllDemonWeapon:
			case ItemKind.AllFallenChest:
			case ItemKind.ChestEquipment:
			case ItemKind.ReturnOfLoneWolf:
			case ItemKind.AllDiabolos:
			case ItemKind.AllMadKing:
			case ItemKind.AllOrc:
			case ItemKind.HelpY:
			case ItemKind.AllJelita:
			case ItemKind.ResourceBound:
			case ItemKind.WallResBound:
				return false;
			default:
				return true;
		}
	}

	public void OnWidgetButtonClick()
	{
		if (Click != null)
			Click();
	}

	enum NumberUsageKind
	{
		None,
		Count,
		Rarity
	}

	/// <summary>
	/// Tutorial steps identify this widget by the item's id string.
	/// </summary>
	public object GetTutorialValue()
	{
		return _itemId.Str;
	}

	public void SetRecommended(bool isRecommended)
	{
		_isRecommended = isRecommended;
		// Raises only the frame property instead of rebinding everything.
		RaisePropertyChanged("ShowRecomendedFrame");
	}
}
