/*
 * Drives a forge tab that crafts one equipment piece from a recipe with up to four ingredient
 * slots. Activation subscribes to craft queue, inventory and equipment changes and then loads a
 * recipe. UpdateUI rebuilds the state in a fixed order: it clears the slots, reads the queue,
 * counts owned ingredients per rarity into a pool, fills each slot with the best rarity and
 * recomputes the outcome odds. A rarity panel lets the player swap a filled slot's rarity by
 * moving one item between the slot and the pool. Crafting sends the slot contents over RPC and
 * turns error codes into popups or shop windows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Utils;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

public class Forge_CraftItemTab : AnItemsTab
{
    [SerializeField]
    protected GenericBindableWidget _bonusItemPrefab;

    [SerializeField]
    protected Transform _setBonusesContainer;

    [SerializeField]
    protected GenericBindableWidget _setBonusItemPrefab;

    [SerializeField]
    protected GameObject _chooseRarityPanel;

    [SerializeField]
    protected GameObject _craftingPanel;

    [SerializeField]
    protected TimerWidget _timer;

    [SerializeField]
    protected Transform _previewsContainer;

    [SerializeField]
    protected GenericBindableWidget _itemPreviewPrefab;

    [SerializeField]
    protected RarityProgressBarWidget[] _rarityProgressBars;

    [SerializeField]
    protected ParticleSystem _craftEffect;

    [SerializeField]
    protected GameObject[] _tweenScaleObjects;

    [SerializeField]
    protected Image[] _tweenAlphaObjects;

    [SerializeField]
    protected Image _tweenRarityObject;

    [SerializeField]
    protected AnimationCurve _tweenCurve;

    protected CraftRecipeDescriptor _recipeDesc;

    /// <summary>
    /// Slot being edited in the rarity panel, or -1 when the panel is closed.
    /// </summary>
    protected int _rarityPanelSlotIndex;
    protected ItemId _rarityPanelItem;

    protected SetDescriptor _setDescriptor;
    protected EquipmentDescriptor _equipmentDescriptor;

    protected ItemRarityKind _activeRarity;

    /// <summary>
    /// Pool of owned ingredients keyed by cropped ingredient id, with counts per rarity. Items
    /// placed in slots are taken out of it, so the rarity panel adds one back when it opens and
    /// removes one when it closes.
    /// </summary>
    protected readonly Dictionary<string, RarityCountData> _availableIngredients =
        new Dictionary<string, RarityCountData>(4);

    /// <summary>
    /// Chosen item per ingredient slot, as a cropped id plus "_" plus a rarity; null means the slot
    /// is empty. Its four entries match the four-slot loops in UpdateUI and PutItemsInSlots.
    /// </summary>
    protected readonly string[] _selectedSlotItems = new string[4];

    /// <summary>
    /// Outcome probability per rarity; stays null until all four slots are filled.
    /// </summary>
    protected Dictionary<ItemRarityKind, double> _craftingPercents;

    //Buttons slots
    public Button[] MaterialsSlots = new Button[4];
    public Button[] MaterialsRaritySlots = new Button[6];

    [Bindable]
    protected string EquipmentName
    {
        get { return new ItemId(_recipeDesc.EquipmentDescriptorCroppedId).GetLocalizedName(); }
    }

    [Bindable]
    protected AsyncSprite EquipmentIcon
    {
        get { return IconPreloader.LoadIcon(new ItemId(_recipeDesc.EquipmentDescriptorCroppedId)); }
    }

    [Bindable]
    protected string SilverPrice
    {
        get { return _recipeDesc.SilverAmountRequirement.ToCommaString(); }
    }

    [Bindable]
    protected string CraftTime
    {
        get
        {
            // Shows the recipe's craft time after it is reduced by the player's
            // CraftingSpeedPercent boost.
            return Game.State.BoostsBag.DecreaseByPercent(_recipeDesc.CraftTimeInSecs,
                BoostKind.CraftingSpeedPercent).ToTimeString(false);
        }
    }

    [Bindable]
    protected string GoldPrice
    {
        get { return _recipeDesc.InstantCraftGoldPrice.ToResourceString(); }
    }

    [Bindable]
    protected AsyncSprite PanelIcon
    {
        get { return IconPreloader.LoadIcon(_rarityPanelItem); }
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    protected Enum PanelItemlRarity
    {
        get { return _rarityPanelItem.Rarity; }
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    protected Enum ItemRarityResult
    {
        get { return _activeRarity; }
    }

    [Bindable]
    protected bool InProgress { get; set; }

    [Bindable]
    protected bool IsSetItem
    {
        get { return _setDescriptor != null; }
    }

    [Bindable]
    protected string BlockTitle
    {
        // The block header switches between the progress text and the detail text whenever
        // InProgress changes.
        get { return InProgress ? ScriptLocalization.Get("CraftProgress") : ScriptLocalization.Get("detail_info"); }
    }

    [Bindable]
    protected string SetName
    {
        get { return _setDescriptor != null ? new ItemId(_setDescriptor.CroppedId).GetLocalizedName() : string.Empty; }
    }

    [Bindable]
    protected string SetDescription
    {
        get
        {
            return _setDescriptor != null ? new ItemId(_setDescriptor.CroppedId).GetLocalizedDescription() : string.Empty; 
        }
    }

    [Bindable]
    protected string ItemName
    {
        get { return new ItemId(_equipmentDescriptor.CroppedId).GetLocalizedName(); }
    }

    [Bindable]
    protected string ItemDescription
    {
        get { return new ItemId(_equipmentDescriptor.CroppedId).GetLocalizedDescription(); }
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    protected Enum SetRarity
    {
        get
        {
            // Without a set, this yields the number of declared ItemRarityKind members cast back
            // to the enum. With seven members, for example, the result is 7.
            return (ItemRarityKind) (_setDescriptor != null
                ? _setDescriptor.Tier
                : Enum.GetValues(typeof (ItemRarityKind)).Length);
        }
    }

    [Bindable]
    public bool Filter(int index)
    {
        // True only for the rarity row that matches the rarity currently chosen in the panel, so
        // the bindings can highlight that row.
        return (int) _activeRarity == index;
    }

    public void Open(CraftRecipeDescriptor item)
    {
        OpenWindow(item);
    }

    public bool SelectRarityMode()
    {
        return _chooseRarityPanel != null && _chooseRarityPanel.activeInHierarchy;
    }

    /// <summary>
    /// Called when item slot is clicked
    /// </summary>
    /// <param name="index"></param>
    public void OpenRarityPanelForItem(int index)
    {
        // A click opens the panel only outside the PC build, and only when the availability check
        // passes.
        if (IsRarityPanelAvailable(index) && !Game.IsPCVersion)
            InitRarityPanelForItem(index);
    }

    /// <summary>
    /// Check rarity availability
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public bool IsRarityPanelAvailable(int index)
    {
        // Slots are locked while this recipe is being crafted.
        if (InProgress)
            return false;

        // Slots beyond the recipe's ingredient count have nothing to choose.
        if (index >= _recipeDesc.CroppedIngredientIds.Count)
            return false;

        // A filled slot always allows the panel.
        if (_selectedSlotItems[index] != null)
            return true;

        var itemId = new ItemId(_recipeDesc.CroppedIngredientIds[index]);
        if (itemId.Kind != ItemKind.Equipment)
            return false;

        //If no item selected and item is equipment - open its recipe
        var desc = Game.Data.GetCraftRecipeDescriptor(_recipeDesc.CroppedIngredientIds[index]);

        // An empty equipment slot opens that ingredient's own recipe in the equipment craft tab.
        // It still returns false, so no panel opens. Empty material slots return false and do
        // nothing.
        if (desc != null)
            Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem).Open(desc);

        return false;
    }

    /// <summary>
    /// Shows rarity panel for given slot index
    /// </summary>
    /// <param name="index"></param>
    public void InitRarityPanelForItem(int index)
    {
        // Expects a filled slot, which IsRarityPanelAvailable guarantees on the click path.
        _rarityPanelSlotIndex = index;
        _rarityPanelItem = new ItemId(_selectedSlotItems[index]);

        _selectedSlotItems[index] = null;
        // Returns the slot's item to the pool, so its own rarity can be chosen again. While the
        // panel is open, the current pick stays counted in the pool, and CloseItemRarityPanel
        // takes the final pick back out.
        _availableIngredients[_rarityPanelItem.CroppedId].Add(_rarityPanelItem.Rarity, 1);

        _activeRarity = _rarityPanelItem.Rarity;

        // Kept for the back callback. This first ChooseItemRarity call succeeds because one item
        // of this rarity was just added back to the pool.
        var oldRarity = (int) _activeRarity;
        ChooseItemRarity(oldRarity);
        if (_chooseRarityPanel != null)
            _chooseRarityPanel.SetActive(true);

        // The back button restores the original rarity and then closes. Closing removes that
        // rarity from the pool again, which leaves the counts as they were before the panel
        // opened.
        Game.UI.Manager.SetBackCallback(
            () =>
            {
                ChooseItemRarity(oldRarity);
                CloseItemRarityPanel();
                return true;
            });
        ParentWindow.SetTitle("SelectMaterialType_Hint");

        RaisePropertyChanged("Filter");
        RaisePropertyChanged("ItemRarityResult");
    }

    /// <summary>
    /// Called if player changed current item rarity
    /// </summary>
    /// <param name="rarity"></param>
    public void ChooseItemRarity(int rarity)
    {
        // Ignores a rarity that has no items left in the pool.
        if (_availableIngredients[_rarityPanelItem.CroppedId].Get((ItemRarityKind) rarity) <= 0)
            return;

        // Only the slot string changes here. It is built from the cropped id, an underscore and
        // the rarity's number, and the pool itself is settled once on close.
        _selectedSlotItems[_rarityPanelSlotIndex] = new ItemId(_rarityPanelItem.CroppedId + "_" + rarity).Str;
        _activeRarity = (ItemRarityKind) rarity;

        UpdateCraftingPercents();
        RaisePropertyChanged("Filter");
        RaisePropertyChanged("ItemRarityResult");

        TweenAlpha.Begin(_tweenRarityObject.gameObject, 0.5f, 0.0f, 1.0f, false);
        ActivateTweensForElement(_rarityPanelSlotIndex);
    }

    /// <summary>
    /// Activate tweens for selected indexes
    /// </summary>
    protected void ActivateTweensForElement(int index)
    {
        var tweensScale = _tweenScaleObjects.ToList();
        // Replays the pop-in scale on the object of the edited slot.
        TweenScale.Begin(tweensScale[index], 0.7f, Vector3.one*0.75f, Vector3.one, 0f, _tweenCurve);

        var alphaObjects = _tweenAlphaObjects.ToList();
        // IndexOf returns the first match, which is index itself when the images are distinct. The
        // border fades in only when the slot is filled.
        if (_selectedSlotItems[alphaObjects.IndexOf(alphaObjects[index])]!=null)
            TweenAlpha.Begin(alphaObjects[index].gameObject, 0.5f, 0.0f, 1.0f, false);
        else
            TweenAlpha.Stop(alphaObjects[index].gameObject);
    }

    /// <summary>
    /// Called if player closed rarity panel
    /// </summary>
    public void CloseItemRarityPanel()
    {
        // Takes the final pick back out of the pool, balancing the add made when the panel opened.
        // This must run before _rarityPanelItem is reset, because that field keys the lookup.
        _availableIngredients[_rarityPanelItem.CroppedId].Remove(_activeRarity, 1);

        ParentWindow.ResetTitle();
        _rarityPanelItem = new ItemId();
        if (_chooseRarityPanel != null)
            _chooseRarityPanel.SetActive(false);
        _rarityPanelSlotIndex = -1;
        Game.UI.Manager.SetBackCallback(null);

        UpdateCraftingPercents();
        RebindAll();
    }

    /// <summary>
    /// Start crafting item
    /// </summary>
    public void CraftForTime()
    {
        // Builds the request from the current slots. The reply goes to OnCraftFulfilled with
        // forGold set to false.
        var request = GatherRequest();
        Game.Rpc.CraftItem(request).Then(ack => { OnCraftFulfilled(request, false, ack); });
    }

    public void CraftForGold()
    {
        var request = GatherRequest();
        Game.Rpc.CraftForGold(request).Then(ack => { OnCraftFulfilled(request, true, ack); });
    }

    protected void OnCraftFulfilled(FilledCraftRequest request, bool forGold, BoolAck ans)
    {
        // On success, logs the start of the craft with the equipment slot and the forge's
        // effective level. A gold craft also plays the craft effect.
        if (ans.Result)
        {
            AnalyticsContext.LogCraftEquipmentStartedEvent(request.EquipmentDescriptorCroppedId,
                Game.Data.GetEquipmentItemDescriptor(_recipeDesc.EquipmentDescriptorCroppedId)
                    .EquipmentSlot, Game.State.City.GetEffectiveLevelOfBuilding(BuildingType.Forge), forGold);

            if (forGold)
            {
                _craftEffect.Play();
            }
        }

        // The error switch runs whatever Result is. Error codes not listed here get no UI.
        switch (ans.ErrorMessageId)
        {
            case ErrorMessageId.NotEnoughMaterials:
                Game.UI.OpenPopup(PopupId.NotEnoughMaterialsPopup);
                
                break;
            case ErrorMessageId.CraftQueueIsNotEmpty:
                // When the queue is busy, accepting the dialog opens the shop for the running
                // crafting timer.
                Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
                {
                    Content = ScriptLocalization.CraftQueueIsNotEmpty_Warning,
                    Title = ScriptLocalization.warning,
                    AcceptEvent = () =>
                    {
                        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems)
                                .Open(Game.State.CraftQueue.CraftingTimer);
                    }
                });
                break;
            case ErrorMessageId.NotEnoughGold:
                Game.UI.OpenPopup(PopupId.NotEnoughGoldPopup);
                break;
            case ErrorMessageId.NotEnoughSilver:
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data
                {
                    Content = ScriptLocalization.ErrorMessages.RequirementsAreNotSatisfied,
                    Title = ScriptLocalization.warning
                });
                break;
            // Any resource shortfall opens the shop for food specifically.
            case ErrorMessageId.ResourceNotEnough:
                // Any resource shortfall opens the shop for food specifically.
                Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems)
                    .Open(ResourceType.Food);
                break;
        }
    }

    protected override void ActivateCore(object data)
    {
        // The subscriptions last for Lifetime. Every change path ends in UpdateUI, which discards
        // manual rarity choices.
        Game.State.CraftQueue.ListenQueueChanged(Lifetime, ChangeCraftPanelVisibilityOnCraftQueueChange);
        Game.State.Inventory.OnListenInventoryChanged(Lifetime, OnInventoryChanged);
        Game.State.Equipment.ListenForChange(Lifetime, OnInventoryChanged);

        // The activation data must be a CraftRecipeDescriptor.
        ApplyRecipe((CraftRecipeDescriptor) data);
    }

    private void ApplyRecipe(CraftRecipeDescriptor recipe)
    {
        // Resets the panel state and the set before reading the new recipe, so switching to
        // another set piece starts from a clean state.
        _recipeDesc = recipe;
        _rarityPanelSlotIndex = -1;
        _rarityPanelItem = new ItemId();
        _setDescriptor = null;

        _equipmentDescriptor = Game.Data.GetEquipmentItemDescriptor(_recipeDesc.EquipmentDescriptorCroppedId);

        // A set descriptor is loaded only when the equipment names a set.
        if (!StringUtil.IsNullOrEmpty(_equipmentDescriptor.CroppedSetId))
            _setDescriptor = Game.Data.GetEquipmentSetDescriptor(_equipmentDescriptor.CroppedSetId);

        // Saves the recipe to the tab history.
        Game.UI.Manager.SaveTabDataToHistory(_recipeDesc);
        ResetScrollPosition(true);
        UpdateUI();
        // Runs after UpdateUI, because the alpha tweens read the slots that UpdateUI has just
        // filled.
        ActivateTweens();
    }

    private void OnInventoryChanged(InventoryItems inventoryItems)
    {
        // Refreshes only when a changed item is in a slot or is the equipment being crafted.
        if (inventoryItems.Items.Find(item => _selectedSlotItems.Contains(item.Itemid) ||
                                              _recipeDesc.EquipmentDescriptorCroppedId == item.CroppedId) != null)
        {
            UpdateUI();
        }
    }

    private void OnInventoryChanged(global::MelteLio.StrategyX.Common.Api.EquipmentInventoryDelta equipItems)
    {
        // Matches the slots against the level-qualified equipment id and the recipe against the
        // item's cropped id.
        if (equipItems.Delta.Find(equipment => _selectedSlotItems.Contains(equipment.Item.EquipmentDescriptorWithLevelCroppedId)
                                              || _recipeDesc.EquipmentDescriptorCroppedId == equipment.Item.CroppedId()) != null)
        {
            UpdateUI();
        }
    }

    protected void ActivateTweens()
    {
        // Every scale object replays its pop-in; each slot border fades in only when that slot is
        // filled.
        foreach (var scaleObject in _tweenScaleObjects.ToList())
            TweenScale.Begin(scaleObject, 0.7f, Vector3.one*0.75f, Vector3.one, 0f, _tweenCurve);

        var alphaObjects = _tweenAlphaObjects.ToList();
        foreach (var alphaImage in alphaObjects)
            if (_selectedSlotItems[alphaObjects.IndexOf(alphaImage)]!=null)
                TweenAlpha.Begin(alphaImage.gameObject, 0.5f, 0.0f, 1.0f, false);
            else
                TweenAlpha.Stop(alphaImage.gameObject);
    }

    /// <summary>
    /// Called by ActivateCore. Child classes should override this function to update representation
    /// </summary>
    public virtual void UpdateUI()
    {
        // Clears the slots before they are refilled. The panel is hidden without adjusting the
        // pool, because GatherRequirements rebuilds the pool below.
        _selectedSlotItems[0]=null;
        _selectedSlotItems[1]=null;
        _selectedSlotItems[2]=null;
        _selectedSlotItems[3]=null;

        if (_chooseRarityPanel != null)
            _chooseRarityPanel.gameObject.SetActive(false);

        // The order matters. CheckCrafting sets the InProgress value that PutItemsInSlots reads.
        // GatherRequirements fills the pool that PutItemsInSlots draws from. The odds need the
        // filled slots.
        InProgress = false;
        CheckCrafting();
        GatherRequirements();
        PutItemsInSlots();
        UpdateCraftingPercents();

        // Removes the old bonus rows before FillBonuses adds new ones.
        ClearContainer(_itemsContainer);
        FillBonuses();

        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Called by UpdateUI, is responsible for filling basic bonuses
    /// </summary>
    protected void FillBonuses()
    {
        //Equipment bonuses count
        var boostsCount = _equipmentDescriptor.Levels[0].ProvidedBoosts.Count;

        // Adds one row per boost of level 0, and each row shows that boost at levels 0 to 5. The
        // descriptor therefore needs at least six levels, with the boosts in the same order at
        // every level.
        for (int i = 0; i < boostsCount; i++)
        {
            // Deactivating the prefab makes each clone start inactive until its values are set and
            // it is shown at the end of the loop.
            _bonusItemPrefab.gameObject.SetActive(false);
            var bonus = UnityEngine.Object.Instantiate(_bonusItemPrefab);
            bonus.transform.SetParent(ItemsContainer, false);

            bonus.SetValue("Name", _equipmentDescriptor.Levels[0].ProvidedBoosts[i].GetLocalizedName());

            // Boost kinds whose name ends in Percent are stored in tenths, so a value of 150 shows
            // as "15%". Other kinds show as "+150".
            bool isPercent = _equipmentDescriptor.Levels[0].ProvidedBoosts[i].Kind.ToString().EndsWith("Percent");
            for (var j = 0; j < 6; j++)
            {
                float value = _equipmentDescriptor.Levels[j].ProvidedBoosts[i].Value;
                bonus.SetValue("Val" + (j + 1),
                    isPercent ? $"{value/10}%" : $"+{value}");
            }

            bonus.gameObject.SetActive(true);
        }

        // Without a set, the set bonus and preview sections are not refilled.
        if (_setDescriptor == null)
            return;

        //Fill equipment set bonuses after useful one
        boostsCount = 0;
        //Then show all set bonuses
        ResetItems(_setBonusesContainer, _setBonusItemPrefab, _setDescriptor.Levels[0].ProvidedBoosts,
            (widget, item) =>
            {
                widget.SetValue("Name", item.GetLocalizedName());
                widget.SetValue("Back", true);
                widget.SetValue("Line", false);


                bool isPercent = item.Kind.ToString().EndsWith("Percent");
                for (var j = 0; j < 6; j++)
                {
                    float value = _setDescriptor.Levels[j].ProvidedBoosts[boostsCount].Value;
                    widget.SetValue("Val" + (j + 1),
                        isPercent ? $"+{value/10}%" : $"{value}");
                }

                boostsCount++;
            });

        //And finally all available items
        ResetItems(_previewsContainer, _itemPreviewPrefab, Game.Data.GetEquipmentDescriptorsByCroppedSetId(_setDescriptor.CroppedId),
            (widget, descriptor) =>
            {
                widget.SetValue("Image", IconPreloader.LoadIcon(new ItemId(descriptor.CroppedId)));
                widget.SetValue("IsActive", descriptor.CroppedId == _recipeDesc.EquipmentDescriptorCroppedId);

                widget.Click = () =>
                {
                    // Clicking another set piece loads that piece's recipe into this tab,
                    // without closing it.
                    ApplyRecipe(Game.Data.GetCraftRecipeDescriptor(descriptor.CroppedId));
                };
            });
    }

    protected void UpdateCraftingPercents()
    {
        // Only filled slots count. With three filled slots, for example, the odds are null, and
        // the progress bars receive that null.
        var rarities = _selectedSlotItems.Where(i => i != null).Select(i => new ItemId(i).Rarity).ToList();
        _craftingPercents = rarities.Count < 4
            ? null
            : EquipmentRarityCalculator.GetCraftProbabilities(rarities);
        _rarityProgressBars.ToList().ForEach(pb => pb.Init(_craftingPercents));
    }

    /// <summary>
    /// Update widgets
    /// </summary>
    protected void CheckCrafting()
    {
        // The recipe counts as in progress only while the queue is crafting this exact equipment
        // id. In that case the timer follows the queue's crafting timer.
        if (Game.State.CraftQueue.CraftingEquipment != _recipeDesc.EquipmentDescriptorCroppedId)
        {
            InProgress = false;
            RaisePropertyChanged("InProgress");
            return;
        }

        _timer.Initialize(Game.State.CraftQueue.CraftingTimer);
        InProgress = true;
        RaisePropertyChanged("InProgress");
    }

    /// <summary>
    /// Gathers requirements from states, such as resources, and writes to variables
    /// </summary>
    protected void GatherRequirements()
    {
        // The pool is rebuilt from scratch on every UpdateUI.
        _availableIngredients.Clear();

        foreach (var needItem in _recipeDesc.CroppedIngredientIds)
        {
            var needItemId = new ItemId(needItem);
            var found = new RarityCountData(0);
            // An ingredient id that appears twice in the recipe shares one pool entry, created the
            // first time it is seen.
            if(_availableIngredients.ContainsKey(needItem))
                continue;

            _availableIngredients.Add(needItem, found);

            if (needItemId.Kind == ItemKind.Equipment)
            {
                // Equipment ingredients count each unequipped item whose cropped id matches, under
                // that item's rarity.
                foreach (var item in Game.State.Equipment.GetAllItems())
                {
                    if (item.IsEquipped)
                        continue;
                    var equipmentId = new ItemId(item.EquipmentDescriptorWithLevelCroppedId);

                    if (equipmentId.CroppedId != needItemId.Str)
                        continue;

                    found.Add(equipmentId.Rarity, 1);
                }
            }
            else
                foreach (ItemRarityKind rarity in Enum.GetValues(typeof(ItemRarityKind)))
                    found.Add(rarity, (uint)Game.State.Inventory.Get(needItemId.GetWithRarity(rarity).Str));
        }
    }

    /// <summary>
    /// Put resources in slots.
    /// </summary>
    protected void PutItemsInSlots()
    {
        //If current item is crafting - fill as crafting items
        if (InProgress && Game.State.CraftQueue.CraftedFrom != null)
        {
            // While this recipe is crafting, the slots mirror what the queue consumed:
            // non-resource items in order, then the consumed equipment in the next free slot.
            var craftedFrom = Game.State.CraftQueue.CraftedFrom;
            int ind = 0;
            for (int i = 0; i < craftedFrom.Items.Count; ++i)
            {
                if (!craftedFrom.Items[i].IsResource())
                    _selectedSlotItems[ind++] = craftedFrom.Items[i].Itemid;
            }
            if (ind < _selectedSlotItems.Length && Game.State.CraftQueue.CraftedFromItem != null)
                _selectedSlotItems[ind] = Game.State.CraftQueue.CraftedFromItem.EquipmentDescriptorWithLevelCroppedId;
            return;
        }

        // Otherwise each slot within the recipe takes the best rarity from its pool entry, and a
        // zero result leaves the slot empty. Slots with the same ingredient draw from the same
        // entry in turn.
        for (var i = 0; i < 4; ++i)
        {
            if (i >= _recipeDesc.CroppedIngredientIds.Count)
                break;

            var needItem = _recipeDesc.CroppedIngredientIds[i];
            var bestRarity = _availableIngredients[needItem].PopBest();

            if (bestRarity != 0)
                _selectedSlotItems[i] = needItem + "_" + bestRarity;
        }

    }

    protected FilledCraftRequest GatherRequest()
    {
        // Equipment slots set EquipmentItemUid to the first unequipped item with that
        // level-qualified id, and First throws if there is none. Other filled slots go to
        // Ingredients, and empty slots are skipped.
        var request = new FilledCraftRequest {EquipmentDescriptorCroppedId = _recipeDesc.EquipmentDescriptorCroppedId};

        foreach (var item in _selectedSlotItems)
        {
            if (item == null)
                continue;

            if (new ItemId(item).Kind == ItemKind.Equipment)
            {
                request.EquipmentItemUid = Game.State.Equipment.GetAllItems()
                    .First(craftable => !craftable.IsEquipped && craftable.EquipmentDescriptorWithLevelCroppedId == item)
                    .UID;
            }
            else
                request.Ingredients.Add(item);
        }

        return request;
    }

    [Bindable]
    protected AsyncSprite GetSlotIcon(int slotIndex)
    {
        // Returns a null icon for slots past the recipe's ingredient count.
        if (_recipeDesc.CroppedIngredientIds.Count < (slotIndex + 1))
            return null;

        //If no item selected - itemIcon
        var selected = _selectedSlotItems[slotIndex];
        // An empty slot shows the icon of the base ingredient.
        if (selected == null)
            return IconPreloader.LoadIcon(new ItemId(_recipeDesc.CroppedIngredientIds[slotIndex]));
        //If item selected, but is material - without quality border
        if (selected.StartsWith("Material"))
            return IconPreloader.LoadIcon(new ItemId(selected));

        return IconPreloader.LoadIcon(new ItemId(selected));
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    protected Enum GetSlotRarity(int slotIndex)
    {
        // Returns None for slots past the ingredient count and for empty slots.
        if (_recipeDesc.CroppedIngredientIds.Count < (slotIndex + 1))
            return ItemRarityKind.None;

        //If no item selected - itemRariry
        var selected = _selectedSlotItems[slotIndex];
        if (selected == null)
            return ItemRarityKind.None;
        //If item selected, but is material - without quality border
        if (selected.StartsWith("Material"))
            return new ItemId(selected).Rarity;

        return new ItemId(selected).Rarity;
    }

    [Bindable]
    protected bool GetSlotExists(int slotIndex)
    {
        // A slot exists only while its index is below the recipe's ingredient count.
        return slotIndex < _recipeDesc.CroppedIngredientIds.Count;
    }

    [Bindable]
    protected bool GetSlotItemExists(int slotIndex)
    {
        return _selectedSlotItems[slotIndex] != null;
    }

    [Bindable]
    protected string GetPanelRarityItemsCount(int rarity)
    {
        // Reads the pool entry of the item open in the panel, so it depends on _rarityPanelItem
        // being set.
        return ((int)_availableIngredients[_rarityPanelItem.CroppedId].Get((ItemRarityKind)rarity)).ToCommaString();
    }

    [Bindable]
    public bool GetPanelRarityItemAvailable(int rarity)
    {
        return _availableIngredients[_rarityPanelItem.CroppedId].Get((ItemRarityKind)rarity)>0;
    }

    [Bindable]
    protected string GetRarityCraftPercent(int rarity)
    {
        double value;
        // Shows 0% when the odds are null or do not include that rarity.
        if (_craftingPercents != null && _craftingPercents.TryGetValue((ItemRarityKind) rarity, out value))
            return ((float) value).ToPersentString();

        return 0f.ToPersentString();
    }

    protected void ChangeCraftPanelVisibilityOnCraftQueueChange()
    {
        // Any craft queue change triggers a full rebuild.
        UpdateUI();
    }
}
