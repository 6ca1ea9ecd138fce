/*
 * Shows a single equipment item with its widget, embedded gems, boosts and set boosts, and offers
 * equip or unequip, dismantle and help actions. Open shows the live item fetched by UID and
 * follows equipment changes. OpenInfo shows a given item read-only, with no change listener and no
 * march lock. RenewPage alone sets _item and _itemId, which every bindable property reads, so it
 * must run before any rebind. Hero changes only rebind, because the hero's march state feeds
 * IsHeroOnMarch, IsEquipmentLocked and WarningText.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using I2.Loc;
using UnityEngine;
using UnityEngine.Events;
using ATab = AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.ATab;
using HeroInfo = MelteLio.StrategyX.Common.Api.HeroInfo;

public class Equipment_ItemInfoTab : ATab
{
    protected EquipmentItem _item;

    /// <summary>
    /// Built from the item's descriptor-with-level cropped id; used for set, recipe and name
    /// lookups.
    /// </summary>
    protected ItemId _itemId;

    [SerializeField]
    protected Equipment_ItemWidget _equipmentItemWidget;

    [Binding.Bindable]
    protected bool IsItemOnSet { get { return Game.State.Inventory.IsItemInSet(_itemId.CroppedId); } }

    [Binding.Bindable]
    protected bool IsHeroOnMarch { get { return Game.State.Hero.InMarch && !IsInfo; } }

    [Binding.Bindable]
    protected bool IsEquipmentLocked
    {
        // Only an equipped item is locked while the hero marches; unequipped items stay usable.
        get { return IsHeroOnMarch && _item.IsEquipped; }
    }

    [Binding.Bindable]
    protected string WarningText
    {
        get { return IsEquipmentLocked ? ScriptLocalization.HeroIsOutOfTown : ScriptLocalization.EquipWhenHeroOnAMarchContent; }
    }

    [Binding.Bindable]
    protected string EquipButtonText
    {
        get { return _item.IsEquipped ? ScriptLocalization.RemoveItem : ScriptLocalization.EquipItem; }
    }

    [Binding.Bindable]
    protected bool CanDismantle
    {
        get
        {
            // Dismantling needs a recipe with at least one non-empty ingredient id.
            var descriptor = Game.Data.GetCraftRecipeDescriptor(_itemId.CroppedId);
            return descriptor != null && descriptor.CroppedIngredientIds.Any(s => !string.IsNullOrEmpty(s));
        }
    }

    [Binding.Bindable]
    public bool IsInfo { get; protected set; }

    [SerializeField]
    protected BoostsPanel _boostsPanel;

    [SerializeField]
    protected BoostsPanel _setBoostsPanel;

    [SerializeField]
    protected List<GenericItemWidget> _gems;

    public void Open(EquipmentItemUid itemUid)
    {
        var data = new Data();
        data.Item = Game.State.Equipment.GetEx(itemUid);
        data.IsInfo = false;

        OpenWindow(data);
    }

    public void OpenInfo(EquipmentItem item)
    {
        OpenWindow(new Data
        {
            Item = item,
            IsInfo = true
        });
    }

    protected override void ActivateCore(object data)
    {
        var typedData = data as Data;

        // A payload that is not Data leaves the tab unchanged.
        if (typedData == null) return;

        IsInfo = typedData.IsInfo;
        RenewPage(typedData.Item);
        // The title is set after RenewPage because it reads _itemId.
        ParentWindow.SetLocalizedTitle(_itemId.GetLocalizedName());

        if (!IsInfo)
        {
            Game.State.Equipment.ListenForChange(Lifetime, RenewOnEquipmentChange);
        }

        Game.State.Hero.ListenHeroChange(Lifetime, OnHeroChanged);
    }

    protected void RenewOnEquipmentChange(EquipmentInventoryDelta equipmentInventoryDelta)
    {
        // Matches by UID; a delta without this item is ignored.
        var result = equipmentInventoryDelta.Delta.FirstOrDefault(item => item.Item.UID.Uid == _item.UID.Uid);

        if (result == null) return;

        RenewPage(result.Item);
    }

    protected void OnHeroChanged(HeroInfo heroInfo)
    {
        RebindAll();
    }

    protected void RenewPage(EquipmentItem item)
    {
        // In live mode the item is refetched by UID, so an outdated passed-in copy is replaced; a
        // null result keeps the previous state.
        var currentItem = this.IsInfo ? item : Game.State.Equipment.GetEx(item.UID);

        if (currentItem == null) return;

        _item = currentItem;

        _itemId = new ItemId(_item.EquipmentDescriptorWithLevelCroppedId);

        // Without a widget, _item and _itemId are still updated, but widgets, panels and bindings
        // are skipped.
        if (_equipmentItemWidget == null) return;

        for (var i = 0; i < _gems.Count; i++)
        {
            // Slot widget i shows the gem whose SlotNumber is i; with one gem in slot 1, widget 0
            // is hidden and widget 1 is shown.
            var insertedGem = _item.InsertedGems.FirstOrDefault(x => x.SlotNumber == i);

            if (insertedGem != null)
            {
                _gems[i].Init(new ItemId(insertedGem.GemId.Id), false);
                _gems[i].MakeBindReadyAndRebindAll();
                _gems[i].gameObject.SetActive(true);
            }
            else
            {
                _gems[i].gameObject.SetActive(false);
            }
        }

        _equipmentItemWidget.Init(_item);
        _boostsPanel.Initialize(_item.GetAllProvidedBoosts(Game.Data).Boosts);

        if (IsItemOnSet)
        {
            var equipmentDescriptor = Game.Data.GetEquipmentItemDescriptor(_itemId.CroppedId);
            var setDescriptor = Game.Data.GetEquipmentSetDescriptor(equipmentDescriptor.CroppedSetId);
            // Only the first set level's boosts are shown; when the item is in no set, the panel
            // is left as it was.
            _setBoostsPanel.Initialize(setDescriptor.Levels[0].ProvidedBoosts);
        }

        RebindAll();
    }

    protected void SetItemWidget(BoostItemWidget itemWidget, SimpleBoostValue boost)
    {
        itemWidget.Initialize(boost);
    }

    public void Equip()
    {
        // While locked, a popup explains the lock and no RPC is sent.
        if (IsEquipmentLocked)
        {
            Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data
            {
                Content = ScriptLocalization.EquipWhenHeroOnAMarchContent,
                Title = ScriptLocalization.AttentionTitle
            });
            return;
        }

        if(_item.IsEquipped)
        {
            // The unequip result is not checked.
            Game.Rpc.UnequipItem(_item.UID);
        }
        else
        {
            Game.Rpc.EquipItem(_item.UID).Then(responce =>
            {
                if (!responce.Result)
                {
                    Game.UI.Manager.ShowError(responce.ErrorMessageId);
                    return;
                }

                // After a successful equip, tab 1 of the hero house window opens; a failure shows
                // the error id.
                Game.UI.GetTab(WindowId.HeroHouseWide, 1).Open();
            }, null, null);
        }
    }

    public void Dismantle()
    {
        // Dismantling runs only if the user accepts the confirmation.
        Game.UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
        {
            Content = ScriptLocalization.DismantleContent,
            Title = ScriptLocalization.AttentionTitle,
            AcceptEvent = DismantleItem
        });
    }

    protected void DismantleItem()
    {
        Game.Rpc.DismantleItem(_item.UID).Then(responce =>
        {
            if (!responce.Result)
            {
                Game.UI.Manager.ShowError(responce.ErrorMessageId);
            }
            else
            {
                // On success the UI navigates back out of this tab.
                Game.UI.Manager.Back(true);
            }
        }, null, null);
    }

    public void Help()
    {
        Game.UI.OpenPopup(PopupId.NotEnoughGemsPopup, null);
    }

    /// <summary>
    /// Payload passed to OpenWindow and read back in ActivateCore; IsInfo selects read-only mode.
    /// </summary>
    protected class Data
    {
        public EquipmentItem Item;

        public bool IsInfo;
    }
}
