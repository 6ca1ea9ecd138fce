/*
 * Shows a shop tab whose item list depends on the data passed to Open: a shop kind, a resource
 * type, a list of missing requirements, a booster category, a timer, a march, or gem extraction
 * data. Each Open overload calls OpenWindow and then resets the scroll position. ActivateCore
 * stores the data and dispatches on its runtime type to a RefillItems overload, which sets the
 * shared _shopKind field and builds one widget per matching shop descriptor. SubscribeToListeners
 * then reads _shopKind to choose which inventory, VIP, hero, timer or march events refill, rebind
 * or close the tab, all scoped to Lifetime. Item widgets get callbacks that send RPCs and, on the
 * reply, show an error, log analytics, refill, or navigate back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using AgeOfPhoenix.Client.System.Audio;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

/// <summary>
/// An items tab whose contents and title come from _activateData and _shopKind. Bindable members
/// read live game state on every rebind instead of caching it.
/// </summary>
public class PurchaseShopItemsTab : AnItemsTab
{
	[SerializeField]
	GenericItemWidget _itemPrefab;
	[SerializeField]
	ShopKind _shopKind;
	[Header("TabTitleKeys")]
	[SerializeField]
	string _headerKeyBoosts;
	[SerializeField]
	string _headerKeyResources;
	[SerializeField]
	string _headerKeyTimeBoosts;
	[SerializeField]
	string _headerKeyXp;
	[SerializeField]
	string _headerKeyEnergy;
	[SerializeField]
	string _headerKeyItemStore;
	[SerializeField]
	string _headerKeyVipPoints;
	[SerializeField]
	string _headerKeyVipTime;
	[SerializeField]
	string _headerKeyGemCutter;

	[SerializeField]
	[Header("Sfxs")]
	AudioItemProp _notEnoughResources;
	[SerializeField]
	GenericBoostTimerWidget _boostTimerWidget;

	[Header("TimeBoosts")]
	[SerializeField]
	TimerWidget _timerWidget;
	/// <summary>
	/// Remaining seconds on the boosted timer, captured by SortForBoostTimer only when
	/// updateIniTime is true (the first refill after activation). Later refills reuse it, so the
	/// sort order does not drift while the timer counts down.
	/// </summary>
	ulong _iniTimerSecondsToFinish;

	/// <summary>
	/// Exposes _shopKind to bindings as a boxed System.Enum; ReturnType tells the binding layer the
	/// concrete enum type.
	/// </summary>
	[Bindable(ReturnType = typeof(ShopKind))]
	System.Enum ShopItemsKind
	{
		get
		{
			return _shopKind;
		}
	}
    
    [Bindable]
	bool ShowRequirementsPanel
	{
		get
		{
			// True only in the Resources shop when the activation data was a non-empty
			// List<InventoryItem>, because ResourceRequirements is empty for every other data
			// type.
			return _shopKind == ShopKind.Resources && !ResourceRequirements.IsEmpty;
		}
	}
	
	[Bindable]
	string XpCurrentLevel
	{
		get
		{
            return Game.State.Hero.HeroInfo.Level.ToString();
		}
	}

	[Bindable]
	string XpNextLevel
	{
		get
		{
			return (Game.State.Hero.HeroInfo.Level + 1).ToString();
		}
	}
    
	[Bindable]
	string XpPoints
	{
		get
		{
			ulong nextLevelXp = Game.State.Inventory.XpToNextLevel;
			
			// ulong.MaxValue is treated as having no next level, so the label reads like "1,250/-"
			// instead of showing a huge number.
			if (nextLevelXp == ulong.MaxValue)
				return Game.State.Inventory.XpOnLevel.ToCommaString() + "/-";
			
			return Game.State.Inventory.XpOnLevel.ToCommaString() + "/" + nextLevelXp.ToCommaString();
		}
	}
	
	[Bindable]
	float XpProgress
	{
		get
		{
			return Game.State.Inventory.XpProgress;
		}
	}
    
	[Bindable]
	string EnergyPoints
	{
		get
		{
			// Shows current energy over the current HeroEnergyMaxValue boost value, which acts as
			// the energy cap.
			return Game.State.Inventory.Energy.Count.ToCommaString() + "/" + Game.State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyMaxValue).ToCommaString();
		}
	}
	
	[Bindable]
	float EnergyProgress
	{
		get
		{
			// The result is infinity or NaN if the HeroEnergyMaxValue boost value is 0.
			return (float)Game.State.Inventory.Energy.Count / Game.State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyMaxValue);
		}
	}
    
	[Bindable]
	bool IsInVipStatus
	{
		get
		{
			// VIP status counts as active exactly when the state carries a VIP timer. GetState()
			// is not null-checked here, unlike in VipStatusTimer.
			return !(Game.State.VipStatusManager.GetState().VipTimer == null);
		}
	}
	
	[Bindable]
	string VipCurrentLevel
	{
		get
		{
			return Game.State.VipStatusManager.GetState().VipLevel.ToString();
		}
	}

    [Bindable]
	string VipNextLevel
	{
		get
		{
            // Capped at the highest VIP level, so at max level the "next" level equals the current
            // one.
            return Math.Min(Game.Data.GetMaxVipLevel(), Game.State.VipStatusManager.GetState().VipLevel + 1).ToString();
		}
	}
	
	[Bindable]
	string VipPoints
	{
		get
		{            
            // The denominator is the point total of the next level's descriptor, using the same
            // cap as VipNextLevel, so at max level it shows the max level's own threshold.
            return Game.State.VipStatusManager.VipPoints.ToCommaString()
                    + "/" + Game.Data.GetVipDescriptorByLevel(Math.Min(Game.Data.GetMaxVipLevel(), Game.State.VipStatusManager.GetState().VipLevel + 1)).Points.ToCommaString();

		}
	}

    [Bindable]
	float VipPointsProgress
	{
		get
		{
            return (float)Game.State.VipStatusManager.VipPoints / Game.Data.GetVipDescriptorByLevel(Math.Min(Game.Data.GetMaxVipLevel(), Game.State.VipStatusManager.GetState().VipLevel + 1)).Points;
		}
	}

    [Bindable]
	string VipStatusTimer(string localeIdActive)
	{
        // Returns an empty string when there is no VIP state or no timer, so the bound label shows
        // nothing rather than throwing.
        if(Game.State.VipStatusManager.GetState() == null || Game.State.VipStatusManager.GetState().VipTimer == null)
        {
            return string.Empty;
        }

		return ScriptLocalization.Get(localeIdActive) + ": " + Game.State.VipStatusManager.GetState().VipTimer.ToTimeString();
	}
    
    [Bindable, BindableDesc("Key for localized string with 1 parameter {0:Vip Points Left}", isLocalizationKey:true)]
	string GetFormattedVipPointsLeft(string formatKey){

        VipLevelDescriptor vipLevelDescr = Game.Data.GetVipDescriptorByLevel(Math.Min(Game.Data.GetMaxVipLevel(), Game.State.VipStatusManager.GetState().VipLevel + 1));
        // Clamped at zero so the unsigned subtraction cannot wrap. Example: next level needs 1,000
        // and the player has 1,200, so 0 is shown rather than a value near ulong.MaxValue.
        ulong pointsLeft = vipLevelDescr.Points >= Game.State.VipStatusManager.VipPoints ? vipLevelDescr.Points - Game.State.VipStatusManager.VipPoints : 0;
        return string.Format(ScriptLocalization.Get(formatKey), pointsLeft);
    }




    [Bindable]
	public Collection ResourceRequirements
	{
		get
		{
			// A new Collection is built on every get from the live requirement list.
			// RefillOnResourceInventoryChanged removes satisfied entries from that same list, so a
			// rebind shows fewer rows.
			if (_activateData is List<InventoryItem>)
				return new Collection((List<InventoryItem>)_activateData);

			return new Collection();
		}
	}

	/// <summary>
	/// Item callback for the ResourceRequirements collection. A newly created row is initialised,
	/// and a reused row is only updated with the new InventoryItem.
	/// </summary>
	public void SetupResourceRequirement(GameObject gObj, object data, bool isNew)
	{
		var widget = gObj.GetComponent<GenericRequirementItemWidget>();
		var inventoryItem = (InventoryItem)data;
		if (isNew)
		{
			widget.InitRequirement(inventoryItem);
		}
		else
		{
			widget.SetupRequirement(inventoryItem);
		}
	}
    
    /// <summary>
    /// Baseline march state for CloseShopOnMarchFinished. ActivateCore resets it to null so each
    /// activation takes a fresh baseline.
    /// </summary>
    Nullable<MarchState> _lastMarchState;
    /// <summary>
    /// The object given to ActivateCore. Its runtime type selects the refill path, the title and
    /// the listeners, and item callbacks cast it back later.
    /// </summary>
    object _activateData;

    public override void Open(object data)
    {
        // ActivateCore records the activation data as history. Reopening with a ResourceType equal
        // to that recorded value returns without reloading; any other history value unboxes to
        // null and never compares equal.
        if (data is ResourceType)
        {
            object historyData = Game.UI.Manager.GetHistoryData();
            Nullable<ResourceType> switchToResourceType = historyData as Nullable<ResourceType>;
            if (switchToResourceType == (ResourceType)data) return;
        }

        // Gem extraction data forces the GemCutter shop kind before the window opens. For other
        // data, _shopKind is left as is until a refill sets it.
        GemExtractContent.Data gemData = data as GemExtractContent.Data;
        if (gemData != null)
        {
            _shopKind = ShopKind.GemCutter;
        }
        
        OpenWindow(data);
        ResetScrollPosition();
    }

    public void Open(GemExtractContent.Data gemData)
    {
        _shopKind = ShopKind.GemCutter;
        OpenWindow(gemData);
        ResetScrollPosition();
    }

    public void Open(ShopKind shop)
    {
        OpenWindow(shop);
        ResetScrollPosition();
    }

    /// <summary>
    /// Same early return as the ResourceType path of Open(object): the tab is not reopened for the
    /// resource it already shows.
    /// </summary>
    public void Open(ResourceType resourceType)
    {
        object historyData = Game.UI.Manager.GetHistoryData();
        Nullable<ResourceType> switchToResourceType = historyData as Nullable<ResourceType>;
        if (switchToResourceType != resourceType)
        {
            OpenWindow(resourceType);
            ResetScrollPosition();
        }
    }
    
    public void Open(List<InventoryItem> resources)
    {
        OpenWindow(resources);
        ResetScrollPosition();
    }

    public void Open(BoostKind item)
    {
        OpenWindow(item);
        ResetScrollPosition();
    }

    public void Open(TimerId timerId)
    {
        OpenWindow(timerId);
        ResetScrollPosition();

    }

    public void Open(MarchId marchId)
    {
        OpenWindow(marchId);
        ResetScrollPosition();
    }
    
    /// <summary>
    /// Order matters here. History data is recorded first so later Open calls can detect a repeat;
    /// bindings are paused while the list changes; and listeners are subscribed only after
    /// RefillItems, because SubscribeToListeners switches on the _shopKind the refill just set.
    /// </summary>
    protected override void ActivateCore(object data)
    {
        Game.UI.Manager.SetHistoryData(data);

        MakeBindUnready();
        
        _lastMarchState = null;

        _activateData = data;
        _notEnoughResources.Play(this);
        RefillItems(true);
        SubscribeToListeners();
        MakeBindReadyAndRebindAll();
    }

    void RefillItems(bool updateTimerIniTime = false)
	{
        // Clears the timer widget first; only the TimerId and MarchId paths initialise it again
        // with a real timer.
        _timerWidget.Initialize((TimerId)null);

        if (_activateData is TimerId)
			RefillItems((TimerId)_activateData, updateTimerIniTime);

		else if (_activateData is ShopKind)
			RefillItems((ShopKind)_activateData);

		else if (_activateData is ResourceType)
			RefillItems((ResourceType)_activateData);

		else if (_activateData is List<InventoryItem>)
			RefillItems((List<InventoryItem>)_activateData);

        else if (_activateData is GemExtractContent.Data)
            RefillItems((GemExtractContent.Data)_activateData);

        else if (_activateData is BoostKind)
		{
			// The booster marker subscription is made only on the activation refill
			// (updateTimerIniTime true). Refills triggered by inventory events pass false and so
			// do not add extra subscriptions.
			if (updateTimerIniTime)
				Game.State.Boosters.SubscribeMarkerChanged(Lifetime, (data) => RefillItems((BoostKind)_activateData));
			RefillItems((BoostKind)_activateData);
		}
		else if (_activateData is MarchId)
			RefillMarchBoostItems();
        else
            Debug.LogError("PurchaseShopItemsTab.ActivateCore - data is incorrect type: " + (_activateData == null ? "null" : _activateData.GetType().ToString()));
	}

	void RefillItems(ShopKind shop)
	{
		_shopKind = shop;

        // The Landmarks shop lists a single fixed descriptor, looked up by id, and uses the marker
        // setup that navigates back after a purchase.
        if (_shopKind == ShopKind.Landmarks)
        {
            RefillItems(new List<ShopItemDescriptor> { Game.Data.GetShopItemById("CardIncreaseLandmarksLimit_12") }, SetupMarkerItem);
        }
        else
        {
            RefillItems(GetShopItems(_shopKind), SetupShopItem);
        }
	}

	void RefillItems(ResourceType resource)
	{
		_shopKind = ShopKind.Resources;
		// Lists items from the Resources shop whose ItemId kind matches the resource.
		// ResourceTypeToKind throws for a resource type it does not map.
		RefillItems(GetShopItems(_shopKind).Where(si =>new ItemId(si.Id).Kind == ResourceTypeToKind(resource)), SetupShopItem);
	}

	void RefillItems(IEnumerable<InventoryItem> requirements)
	{
		_shopKind = ShopKind.Resources;
		
		// Collects the item kinds still lacking, skipping requirements the inventory already
		// meets. If ItemKind has a member named "Card" plus the item id, that kind is used;
		// otherwise the requirement's own kind. The (byte) unboxing cast requires ItemKind's
		// underlying type to be byte.
		var requiredSet = new HashSet<ItemKind>();
		var cardNames = Enum.GetNames(typeof(ItemKind));
		foreach (var requirement in requirements)
		{
			if (Game.State.Inventory.Get(requirement.Itemid) >= requirement.Count)
				continue;
			
			if(cardNames.Contains("Card" + requirement.Itemid))
				requiredSet.Add((ItemKind)(byte)Enum.Parse(typeof(ItemKind), "Card" + requirement.Itemid));
			else
				requiredSet.Add(requirement.Kind);
		}

		// When nothing is missing, the tab navigates back instead of showing an empty list.
		if(requiredSet.Count == 0)
		{
            Game.UI.Manager.Back(true);
			return;
		}
		
		// Matches against all shop items, not only the Resources shop, so any shop item of a
		// required kind is offered.
		RefillItems(Game.Data.GetAllShopItems().Where(si => requiredSet.Contains(new ItemId(si.Id).Kind)), SetupShopItem);
	}

	void RefillItems(BoostKind category)
	{
		_shopKind = ShopKind.Boosts;

		// Keeps booster descriptors whose booster kind is the category and that are either enabled
		// or disabled but still owned, so owned stock of a withdrawn booster can still be applied.
		RefillItems(Game.Data.GetAllShopItems().Where(si =>
		                                              si.Id.StartsWith(nameof(ItemKind.Booster)) &&
		                                              (si.IsEnabled || (!si.IsEnabled && Game.State.Inventory.Get(si.Id) > 0)) &&
		                                              Game.Data.GetBooster(si.Id).Value.Kind == category)
		            , SetupBoosterItem);
		// If a booster of this category is running, a timer widget is spawned into the item
		// container and moved to the top, above the item rows.
		var activeBooster = Game.State.Boosters.GetActiveBooster(category);
		if (activeBooster != null)
		{
			var boostTimer = SpawnWidget(_itemsContainer, _boostTimerWidget);
			boostTimer.Init(activeBooster);
			boostTimer.transform.SetAsFirstSibling();
		}
	}

    void RefillItems(GemExtractContent.Data gemData)
    {
        // Rarity is taken from the last character of a knife id. Example: an id ending in "3"
        // gives 3, and a non-digit ending gives 0.
        Func<string, int> getKnifeRarity = knifeName => 
        {
            string rarityLetter = knifeName.Substring(knifeName.Length - 1);
            var rarity = 0;
            int.TryParse(rarityLetter, out rarity);
            return rarity;
        };
        var insertedGem = gemData.Item.InsertedGems.FirstOrDefault(gem => gem.SlotNumber == gemData.GemSlot);
        // With no gem in the chosen slot the method returns before any refill, so neither the list
        // nor the title is updated.
        if (insertedGem == null) return;

        // Offers only knives whose rarity is at least the inserted gem's rarity.
        var allowedItems = GetShopItems(ShopKind.GemCutter).Where(descr => getKnifeRarity(descr.Id) >= (int)new ItemId(insertedGem.GemId.Id).Rarity).ToList();
        RefillItems(allowedItems, SetupKnifeItem);
    }

    void RefillMarchBoostItems()
    {
        // If the march no longer exists, the parent window closes instead of listing boosters.
        var marchInfo = Game.State.MapManager.Context.UserMarches.GetMarchInfo((MarchId)_activateData);
        if (marchInfo != null)
        {
            _timerWidget.Initialize(marchInfo.TimerInfo.Id);
            _timerWidget.gameObject.SetActive(true);

            _shopKind = ShopKind.TimeBoosts;
            RefillItems(Game.Data.GetAllShopItems().Where(si => si.Id.StartsWith("CardMarchSpeed")), SetupMarchBoosterItem);
        }
        else
        {
            ParentWindow.CloseSelf();
        }
    }

	void RefillItems(TimerId timerId, bool updateIniTime = false)
	{
        _timerWidget.Initialize(timerId);

		_shopKind = ShopKind.TimeBoosts;
		var list = GetShopItems(_shopKind).ToList();

		// During a tutorial the time items are listed in catalogue order, with no sorting and no
		// recommended item.
		if (Game.TutorialManager.TutorialInProgress)
		{
			RefillItems(list, SetupTimeItem);
			return;
		}

        // usingVipBoost is false for research and GW building timers. In those cases
        // SortForBoostTimer and GetRecommendedItemIndex do not subtract the MarchSpeedPercent
        // boost value from the remaining time.
        bool usingVipBoost = !(Game.Timers.GetTimerInfo(timerId).TimerKind == TimerKind.ResearchTimer ||
            Game.Timers.GetTimerInfo(timerId).TimerKind == TimerKind.InfinityResearch ||
            Game.Timers.GetTimerInfo(timerId).TimerKind == TimerKind.CityGwBuilding ||
            Game.Timers.GetTimerInfo(timerId).TimerKind == TimerKind.MineGwBuilding);

        SortForBoostTimer(ref list, timerId, updateIniTime, usingVipBoost);
		int recommendedItemIndex = GetRecommendedItemIndex(list, timerId, usingVipBoost);

		RefillItems(list, SetupTimeItem);
		// Widgets are collected from all children of this tab, and the recommended index is
		// applied on the assumption that their order matches the list order.
		var widgets = GetComponentsInChildren<GenericItemWidget>();
        widgets.ForEach(w => w.SetRecommended(false));
		// Only an index inside the widget array is marked.
		if (recommendedItemIndex >= 0 && recommendedItemIndex < widgets.Length && widgets[recommendedItemIndex] != null)
			widgets[recommendedItemIndex].SetRecommended(true);
	}

	void SortForBoostTimer(ref List<ShopItemDescriptor> list, TimerId timerId, bool updateIniTime = false, bool usingVipBoost = true)
	{
		var timer = Game.Timers.GetTimerInfo(timerId);
        // The baseline has the MarchSpeedPercent value subtracted, capped at one less than the
        // remaining seconds so at least 1 remains. Example: 600 s left with a value of 50 gives
        // 550; with a value of 900 it gives 1.
        if (updateIniTime)
        {
            var currentMarchSpeedBonus =
                usingVipBoost ? Game.State.BoostsBag.GetCurrentValue(BoostKind.MarchSpeedPercent) : 0;

            _iniTimerSecondsToFinish = timer.SecondsToFinish(Game.TimeSource.Now);

            _iniTimerSecondsToFinish -= (ulong)Mathf.Min(currentMarchSpeedBonus, _iniTimerSecondsToFinish - 1);
        }

		// Sorted by gold price, most expensive first. The loop then finds the first item after
		// index 0 whose ItemId number (its seconds) fits within the baseline.
		list = list.OrderByDescending(o => o.GoldPrice).ToList();
		var cutIndex = list.Count - 1;

		for (var i = 1; i < list.Count; i++)
		{
			var iId = new ItemId(list[i].Id);
			if (iId.Number <= _iniTimerSecondsToFinish)
			{
				cutIndex = i - 1;
				break;
			}
		}

		// Moves the items before cutIndex to the end, so the smallest item still larger than the
		// baseline comes first. Example: numbers [86400, 3600, 900, 60] with a baseline of 1000
		// give cutIndex 1 and the order [3600, 900, 60, 86400]. If nothing fits, every item except
		// the cheapest moves to the end.
		if(cutIndex>0 && cutIndex < list.Count)
		{
			var subRange = list.GetRange(0, cutIndex);
			list.RemoveRange(0, cutIndex);
			list.AddRange(subRange);
		}
	}

	/// <summary>
	/// Returns an index into the already sorted list, or -1 for no recommendation. The time left is
	/// reduced by the boost value the same way as the baseline, but uses the live time rather than
	/// the stored baseline.
	/// </summary>
	int GetRecommendedItemIndex(List<ShopItemDescriptor> list, TimerId timerId, bool usingVipBoost = true)
	{
		var timer = Game.Timers.GetTimerInfo(timerId);

        var currentMarchSpeedBonus =
            usingVipBoost ? Game.State.BoostsBag.GetCurrentValue(BoostKind.MarchSpeedPercent) : 0;

        var secondsLeft = timer.SecondsToFinish(Game.TimeSource.Now);

        // The cap uses secondsLeft, so the subtraction stays at or above zero and does not wrap.
        secondsLeft -= (ulong)Mathf.Min(currentMarchSpeedBonus, secondsLeft > 0 ? secondsLeft - 1 : 0);

        var maxItem = list.OrderBy(o => o.GoldPrice).ToList()[list.Count - 1];

		// If even the most expensive item covers less than the remaining time, that item is
		// recommended.
		if(secondsLeft > new ItemId(maxItem.Id).Number)
		{
			return list.IndexOf(maxItem);
		}

		var minItem = list.OrderBy(o => o.GoldPrice).ToList()[0];
		var res = list.IndexOf(minItem);

		// Otherwise the cheapest item is the default, and the loop picks the item just before the
		// first one that fits. Example: [3600, 900, 60, 86400] with 1000 s left stops at 900, so
		// index 0 (3600) is recommended. A fit at index 0 gives -1.
		for (var i = 0; i < list.Count; i++)
		{
			var iId = new ItemId(list[i].Id);

			if (iId.Number <= secondsLeft)
			{
				res = i - 1;
				break;
			}
		}

		return res;
	}

	/// <summary>
	/// The widget buys and applies in one step, sending the full id string. On success, analytics
	/// logs the price together with the gold balance after the purchase.
	/// </summary>
	void SetupShopItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
	{
		widget.Init(shopItem);
		widget.AutoApply = true;
		widget.BuyAndApplyAction = (itemId) =>
		                           {
			                           Game.Rpc.BuyAndApplyItem(new InventoryItemId { Id = itemId.Str })
			                                .Then((result) =>
			                                      {
				                                      if (!result.Result)
					                                      Game.UI.Manager.ShowError(result.ErrorMessageId);
				                                      else
					                                      AnalyticsContext.LogItemBoughtEvent(
						                                      shopItem.GoldPrice,
						                                      Game.State.Inventory.Gold.Count,
						                                      itemId.Kind,
						                                      itemId.CroppedId);
			                                      }); 
		                           };
	}
    
	/// <summary>
	/// Same purchase flow as SetupShopItem, but a successful purchase also navigates back, since
	/// the landmark list holds only this one item.
	/// </summary>
	void SetupMarkerItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
	{
		widget.Init(shopItem);
        widget.AutoApply = true;
		widget.BuyAndApplyAction = (itemId) =>
		{
            Game.Rpc.BuyAndApplyItem(new InventoryItemId { Id = itemId.Str })
			                                .Then((result) =>
			                                      {
				                                      if (!result.Result)
					                                      Game.UI.Manager.ShowError(result.ErrorMessageId);
				                                      else
				                                      {
                                                        Game.UI.Manager.Back(true);
					                                    AnalyticsContext.LogItemBoughtEvent(shopItem.GoldPrice,
					                                                                       Game.State.Inventory.Gold.Count,
					                                                                       itemId.Kind,
					                                                                       itemId.CroppedId);
				                                      }
			                                      });
		};
	}

	/// <summary>
	/// The gem data is captured when the widget is set up. Applying a knife sends an extraction
	/// request for that equipment UID and slot, and goes back on success.
	/// </summary>
	void SetupKnifeItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
	{
		var data = (GemExtractContent.Data)_activateData;
		widget.Init(shopItem);
		widget.AutoApply = false;
        widget.ApplyAction = (id) =>
        {
            var gemExtractRequest = new ExtractGemRequest();
            gemExtractRequest.ExtractItemId = new InventoryItemId() { Id = id.Str };
            gemExtractRequest.GemSlot = data.GemSlot;
            gemExtractRequest.EquipmentItemUid = data.Item.UID;

            Game.Rpc.ExtractGem(gemExtractRequest)
                .Then(ack =>
                {
                    if (ack.Result)
                    {
                        Game.UI.Manager.Back(true);
                    }
                    else
                    {
                        Game.UI.Manager.ShowError(ack.ErrorMessageId);
                    }
                });
        };
	}

	/// <summary>
	/// The BoostTimer request reads _timerWidget.TimerId when clicked, not when set up, so it
	/// targets whichever timer the tab is showing at that moment.
	/// </summary>
	void SetupTimeItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
	{
		widget.Init(shopItem);
		widget.MakeBindReadyAndRebindAll();
		widget.AutoApply = false;
		widget.ApplyAction = (itemId) => 
										{
											Game.Rpc.BoostTimer(new BoostRequest { TimerId = _timerWidget.TimerId, InventoryId = itemId.Str })
													   .Then((ack) =>
													   {
														   if (!ack.Result)
															   Game.UI.Manager.ShowError(ack.ErrorMessageId);
														   else
															   TrackBoostTimer(_timerWidget.TimerId,itemId);
													   });
										};
    }

	/// <summary>
	/// Runs after a successful boost. A timer that no longer exists is taken to be finished, and
	/// the parent window closes if this tab is active.
	/// </summary>
	void TrackBoostTimer(TimerId timerId, ItemId itemId)
	{
		
		var timerInfo = Game.Timers.GetTimerInfo(timerId);
		if (timerInfo == null)
		{
			if(gameObject.activeSelf)
			 ParentWindow.CloseSelf();
		    return;
        }

		// Only build, research and craft timers log a boost analytics event. The other listed
		// kinds do nothing, and an unlisted kind logs an error.
		switch(timerInfo.TimerKind)
		{
			case TimerKind.Building:
				break;
			case TimerKind.BuildTimer:
				var cell = Game.State.City.GetCellWithTimer(timerId);
				AnalyticsContext.LogBuildBoostEvent(cell.Building.BuildingType, cell.Building.Level + 1, itemId.NumberText);
				break;
			case TimerKind.Research:
				break;
			case TimerKind.InfinityResearch:
				break;
			case TimerKind.ResearchTimer:
				var research = Game.State.ResearchLab.GetResearchByTimer(timerId);
				AnalyticsContext.LogResearchBoostEvent(research.Research.ResearchId, research.Research.Level + 1, itemId.NumberText);
				break;
			case TimerKind.MarchTimer:
				break;
			case TimerKind.CraftQueue:
				break;
			case TimerKind.CraftTimer:
				var equipment = Game.Data.GetEquipmentItemDescriptor(Game.State.CraftQueue.CraftingEquipment);
                AnalyticsContext.LogCraftEquipmentBoostEvent(equipment.CroppedId, equipment.EquipmentSlot, itemId.NumberText);
				break;
			case TimerKind.CityGwBuilding:
				break;
			case TimerKind.MineGwBuilding:
				break;
			case TimerKind.FactionEntryCooldown:
				break;
			case TimerKind.HealHero:
				break;
			case TimerKind.Recharge:
				break;
			case TimerKind.TutorialTimer:
				break;
			case TimerKind.LandmarkUpgrade:
				break;
			case TimerKind.SystemTimers:
                break;
			case TimerKind.PeaceShield:
				break;
			case TimerKind.EventTimer:
				break;
			default:
                Debug.LogError("timerInfo.TimerKind: ArgumentOutOfRangeException");
				break;
		}
	}

    void SetupMarchBoosterItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
    {
        widget.Init(shopItem);
        widget.AutoApply = false;

        // Buying a march speed card only redraws the card list; applying it is a separate action.
        widget.BuyAction = (id) =>
        {
            RefillItems(Game.Data.GetAllShopItems().Where(si => si.Id.StartsWith("CardMarchSpeed")),
                                    SetupMarchBoosterItem);
        };

        // The request uses the descriptor's id and the activation MarchId. Success redraws the
        // march view and timer, while failure closes the whole window rather than showing an
        // error.
        widget.ApplyAction = (itemId) =>
        {
            Game.Rpc.BoostMarch(new BoostMarchRequest
            {
                InventoryId = shopItem.Id,
                MarchId = (MarchId)_activateData
            }).Then((ack) =>
            {
                if (ack.Result)
                {
                    RefillMarchBoostItems();
                }
                else
                {
                    ParentWindow.CloseSelf();
                }
            });
        };
    }

	/// <summary>
	/// Both actions first ask the boosters state whether the boost may be applied, and do nothing
	/// on a false answer. Unlike the other setups, they send the item's cropped id; ApplyItem uses
	/// owned stock and BuyAndApplyItem buys first.
	/// </summary>
	void SetupBoosterItem(GenericItemWidget widget, ShopItemDescriptor shopItem)
	{
		widget.InitBooster(shopItem);
		widget.AutoApply = true;
		widget.ApplyAction = (itemId) =>
										   {
											   Game.State.Boosters.CanApplayBoost(itemId,
											                                      (res) =>
											                                      {
												                                      if (!res)
													                                      return;
												                                      Game.Rpc.ApplyItem(new InventoryItemId { Id = itemId.CroppedId })
													                                      .Then((result) =>
													                                            {
														                                            if (!result.Result)
															                                            Game.UI.Manager.ShowError(result.ErrorMessageId);
														                                            else
															                                            AnalyticsContext.LogItemBoughtEvent(
																											            shopItem.GoldPrice,
																											            Game.State.Inventory.Gold.Count,
																											            itemId.Kind,
																											            itemId.CroppedId);
													                                            });
											                                      });
										                                   };
		widget.BuyAndApplyAction = (itemId) =>
												 {
													 Game.State.Boosters.CanApplayBoost(itemId,
																						(res) =>
																						{
																							if (!res)
																								return;
																							Game.Rpc.BuyAndApplyItem(new InventoryItemId { Id = itemId.CroppedId })
																								 .Then((result) =>
																								  {
																									  if (!result.Result)
																										  Game.UI.Manager.ShowError(result.ErrorMessageId);
																									  else
																										  AnalyticsContext.LogItemBoughtEvent(
																													 shopItem.GoldPrice,
																													 Game.State.Inventory.Gold.Count,
																													 itemId.Kind,
																													 itemId.CroppedId);
																								  });
																						});
												 };
	}

	void RefillShopDescriptorItems<TItem>(IEnumerable<TItem> items, Action<GenericItemWidget, TItem> setupItem)
	{
		SetShopTitle();
		List<GenericItemWidget> widgets = new List<GenericItemWidget>();
		_itemsContainer.GetComponentsInChildren(widgets);
		if (widgets.Count == 0)
			RefillItems(_itemPrefab, items, setupItem);
		else
		{
			foreach (var item in items)
			{
				var foundWidget = widgets.Find(w => w.ShopItemId == (item as ShopItemDescriptor).Id);
				if (foundWidget != null)
					setupItem(foundWidget, item);
			}
		}
		
		RebindAll();
	}

	/// <summary>
	/// Sets the title, rebuilds all widgets from the prefab through the base class, then rebinds so
	/// the bindable members above refresh.
	/// </summary>
	void RefillItems<TItem>(IEnumerable<TItem> items, Action<GenericItemWidget, TItem> setupItem)
	{
		SetShopTitle();
		RefillItems(_itemPrefab, items, setupItem);
		RebindAll();
	}

	void SubscribeToListeners()
	{
		// All subscriptions are tied to Lifetime. Shop kinds not listed throw, and Bank subscribes
		// to nothing.
		switch (_shopKind)
		{
			case ShopKind.Bank:
				break;
			case ShopKind.VipPoints:
				Game.State.VipStatusManager.ListenVipStatusChange(Lifetime, RebindOnVipStatusChanged);
				Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefillOnInventoryChanged);
				break;
			case ShopKind.VipTime:
				Game.State.VipStatusManager.ListenVipStatusChange(Lifetime, RebindOnVipStatusChanged);
				Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefillOnInventoryChanged);
				break;
			case ShopKind.TimeBoosts:
				if (_activateData is MarchId)
					Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, RebindOnMarchChanged);
				Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefillOnInventoryChanged);
				break;
			case ShopKind.Resources:
				Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefillOnResourceInventoryChanged);
				break;
			case ShopKind.Boosts:
			case ShopKind.ItemStore:
			case ShopKind.Energy:
            case ShopKind.GemCutter:
            case ShopKind.Landmarks:
				Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefillOnInventoryChanged);
				break;
			case ShopKind.Xp:
				Game.State.Hero.ListenHeroLevelChange(Lifetime, RebindAll);
				Game.State.Inventory.OnListenInventoryChanged(Lifetime, RefillOnInventoryChanged);
				break;
			default:
				throw new ArgumentOutOfRangeException();
		}
		
		// A timer boost closes the tab when its timer finishes.
		if (_activateData is TimerId)
			Game.Timers.ListenTimerChange(Lifetime, CloseShopOnTimerFinished);

		if (_activateData is MarchId)
		{
            var marchInfo = Game.State.MapManager.Context.UserMarches.GetMarchInfo((MarchId)_activateData);
            if (marchInfo != null)
            {
                // Runs the close check once right away, which records the march's current state as
                // the baseline before later change events compare against it.
                CloseShopOnMarchFinished(marchInfo);
            }
			Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, CloseShopOnMarchFinished);
		}
	}

	void RebindOnMarchChanged(MarchInfo marchInfo)
	{
		// Rebinds only for changes to the march this tab was opened for.
		var receivedMarchId = (MarchId)(_activateData as MarchId);
		if(marchInfo.MarchId.Equals(receivedMarchId))
			RebindAll();
	}

	void RebindOnVipStatusChanged(VipStatus obj)
	{
		RebindAll();
	}

	void RefillOnResourceInventoryChanged(InventoryItems obj)
	{
		// Only requirement-list activations have requirements to update; other data falls through
		// to the general inventory handler.
		var requirements = _activateData as List<InventoryItem>;
		if(requirements!=null)
		{
			foreach (var req in requirements)
			{
				foreach (var inventoryItem in obj.Items)
				{
					// Each requirement is compared only with the first changed item of the same
					// kind; the break moves on to the next requirement.
					if (req.Kind != inventoryItem.Kind)
						continue;

					if(inventoryItem.Count >= req.Count)
					{
						// Removes the met requirement from the activation list itself and refills.
						// Returning right away also keeps the outer foreach from continuing over
						// the changed list, which would throw.
						requirements.Remove(req);
						RefillItems(false);
						return;
					}
					break;
				}
			}
		}
		RefillOnInventoryChanged(obj);
	}

	void RefillOnInventoryChanged(InventoryItems list)
	{
		// Changes made up only of resources, or empty changes, are ignored.
		if (list.Items.All(item => item.IsResource())) 
			return;
		// Unlike GetShopItems, the ';' is appended to the filter; IsItemForShop takes it as the end
		// of the entry, so a change of one of this shop's items refills the list.
		var filter = (int)_shopKind + ";";
		foreach (var shopItem in Game.Data.GetAllShopItems().Where(i=> IsItemForShop(i, filter)))
			foreach (var item in list.Items)
			{
				// A full refill happens only when a changed item belongs to this shop; otherwise a
				// rebind is enough to refresh the counts.
				if (shopItem.Id != item.Itemid)
					continue;

				RefillItems(false);
				return;
			}
            
		RebindAll();
	}

	void CloseShopOnMarchFinished(MarchInfo marchInfo)
	{
        var receivedMarchId = _activateData as MarchId;
        // Events for other marches are ignored.
        if (!marchInfo.MarchId.Equals(receivedMarchId))
        {
            return;
        }
	    // When a march first shows Start or MovingBackward, that state becomes the baseline. A later
	    // change of state, less than 2 s left, or any other state goes back.
	    if (marchInfo.MarchState == (int)MarchState.Start || marchInfo.MarchState == (int)MarchState.MovingBackward)
	    {
	        if (!_lastMarchState.HasValue)
	        {
	            _lastMarchState = (MarchState) marchInfo.MarchState;	            
	        }
	        else if (marchInfo.MarchState != (int) _lastMarchState.Value || marchInfo.TimerInfo.SecondsToFinish(Game.TimeSource.Now) < 2)
            {
	            Game.UI.Manager.Back(true);
	        }
	    }
	    else
	    {
            Game.UI.Manager.Back(true);
        }
	}

	void CloseShopOnTimerFinished(TimerId timer, TimerManager.TimerAction action)
	{
		// Goes back only when the timer shown in the timer widget reports Finished; other actions
		// and timers are ignored.
		if (TimerId.Equals(timer, _timerWidget.TimerId) && action == TimerManager.TimerAction.Finished)
            Game.UI.Manager.Back(true);
	}

	void SetShopTitle()
	{
		switch (_shopKind)
		{
			case ShopKind.Boosts:
				// The Boosts title is set only for a BoostKind activation. It uses the
				// "<kind>_CategoryName" term if one exists, and otherwise falls back to
				// "<kind>_Name".
				if (_activateData is BoostKind)
				{
				    string locKey;
					var boostKind = (BoostKind)(_activateData);
				    string localizedTitle;
				    if (LocalizationManager.TryGetTermTranslation(boostKind + "_CategoryName", out locKey))
				        localizedTitle = locKey;
                    else
                    {
                        localizedTitle = ScriptLocalization.Get(boostKind + "_Name");
                    }
					ParentWindow.SetLocalizedTitle(localizedTitle);
				}
				break;
			case ShopKind.Resources:
				ParentWindow.SetTitle(_headerKeyResources);
				break;
			case ShopKind.TimeBoosts:
				ParentWindow.SetTitle(_headerKeyTimeBoosts);
				break;
			case ShopKind.Xp:
				ParentWindow.SetTitle(_headerKeyXp);
				break;
			case ShopKind.Energy:
				ParentWindow.SetTitle(_headerKeyEnergy);
				break;
			case ShopKind.VipPoints:
				ParentWindow.SetTitle(_headerKeyVipPoints);
				break;
			case ShopKind.VipTime:
				ParentWindow.SetTitle(_headerKeyVipTime);
				break;
            // Bank and ItemStore have no case here, so the parent window keeps its previous title.
            case ShopKind.GemCutter:
                ParentWindow.SetTitle(_headerKeyGemCutter);
                break;
            case ShopKind.Landmarks:
                ParentWindow.SetLocalizedTitle(ScriptLocalization.BuyLandmarks_Tab);
                break;
        }
	}

	ItemKind ResourceTypeToKind(ResourceType rt)
	{
		switch (rt)
		{
			case ResourceType.Gold:
				return ItemKind.Gold;
			case ResourceType.Iron:
				return ItemKind.Iron;
			case ResourceType.Food:
				return ItemKind.Food;
			case ResourceType.Stone:
				return ItemKind.Stone;
			case ResourceType.Silver:
				return ItemKind.Silver;
			case ResourceType.Wood:
				return ItemKind.Wood;
			default:
				// Resource types without a mapped item kind throw here.
				throw new ArgumentOutOfRangeException("rt", rt, null);
		}
	}
    
    
	IEnumerable<ShopItemDescriptor> GetShopItems(ShopKind shop, int tab = 0)
	{
		// Builds the filter from the shop kind's numeric value, plus "_tab" when tab is non-zero.
		// Example: a kind value of 7 with tab 2 gives "7_2".
		var filter = ((int)shop) + string.Empty;
		if (tab != 0)
			filter += "_" + tab;
	    return Game.Data.GetAllShopItems().Where(si => IsItemForShop(si, filter));
	}

    /// <summary>
    /// Returns true only when one ';'-terminated entry of si.Shop equals filter exactly (a ';' ending
    /// the filter ends it too); a trailing entry with no ';' is never matched. Example: Shop
    /// "3;7_2;" matches filter "7_2" or "7_2;" but not "7" or "3_1". An empty filter matches only
    /// an empty entry such as ";".
    /// </summary>
    public static bool IsItemForShop(ShopItemDescriptor si, string filter)
    {
        // i walks the Shop string and f the filter, restarting at every ';'. match stays true only
        // while each character so far equals the filter.
        string shopString = si.Shop;
        
        bool match = true;
        for (int i = 0, f = 0; i < shopString.Length; i++, f++)
        {
            var c = shopString[i];
            if (c == ';')
            {
                // An entry matches if it ended exactly where the filter did, or at a ';' in the
                // filter.
                if (match && (f == filter.Length || filter[f] == ';')) return true;
                // Set to -1 because the loop's f++ brings it to 0 for the first character of the
                // next entry.
                f = -1;
                match = true;
            }
            else if (f >= filter.Length || c != filter[f]) match = false;
        }
        return false;
    }
}
