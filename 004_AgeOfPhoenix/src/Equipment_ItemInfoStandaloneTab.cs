/*
 * Lets the user preview and embed gems into an equipment item's socket slots, on top of the base
 * item view. Activation clears any preview, runs the base setup that loads _item, listens to
 * inventory and equipment changes for the tab's lifetime, rebuilds the gem list and picks the
 * first empty slot. _selectedSlot is shared state: -1 means no slot, and ChooseGem,
 * ClearSelectedItem and DoItemAnimation index _gems and _tweenScaleObjects with it. A successful
 * embed runs Renew, which refetches the item so the list matches its new gems.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using UnityEngine;
using UnityEngine.UI;
using PopupId = AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupId;
using ATab = AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.ATab;

public class Equipment_ItemInfoStandaloneTab : Equipment_ItemInfoTab
{
    [SerializeField]
    private BoostsPanel _gemBonusesPanel;

    [SerializeField]
    private Image[] _tweenScaleObjects;

    /// <summary>
    /// Gem currently previewed in the selected slot; null when nothing is previewed.
    /// </summary>
    private GemId _activeGem;

    private int _selectedSlot = -1;

    private List<InventoryItem> _items;

    [Binding.Bindable]
    private bool HaveItems { get; set; }

    [Binding.Bindable]
    private Binding.Collection GemCollection
    {
        // An empty list binds to Binding.Collection.Default instead of a collection wrapping no
        // items.
        get { return _items.Count == 0 ? Binding.Collection.Default : new Binding.Collection(_items, null); }
    }

    [Binding.Bindable]
    private bool CanInsert(int slotIndex)
    {
        return _item.InsertedGems.All(slot => slot.SlotNumber != slotIndex) &&
               _gems[slotIndex].GemId != null;
    }

    [Binding.Bindable]
    private int SelectedGem
    {
        get { return _selectedSlot; }
        set
        {
            // The old slot's preview is hidden before the index changes, so at most one slot shows
            // a preview.
            ClearSelectedItem();
            _selectedSlot = value;
            RebindAll();
        }
    }

    protected override void ActivateCore(object data)
    {
        // Must precede base.ActivateCore, and Renew must follow it, because Renew reads the widget
        // item UID that the base RenewPage sets.
        ClearSelectedItem();
        base.ActivateCore(data);
        Game.State.Inventory.OnListenInventoryChanged(Lifetime, OnInventoryChanged);
        Game.State.Equipment.ListenForChange(Lifetime, OnEquipmentChanged);

        Renew();
        SelectAvailableSlot();
    }

    /// <summary>
    /// Picks the lowest slot index with no embedded gem; with 3 slots and gems in slots 0 and 2 it
    /// picks 1, and if every slot is filled _selectedSlot stays -1.
    /// </summary>
    private void SelectAvailableSlot()
    {
        for (var i = 0; i < _equipmentItemWidget.ItemId.KindToSlotsAmount(); i++)
            if (_item.InsertedGems.All(gem => gem.SlotNumber != i))
            {
                _selectedSlot = i;
                break;
            }
    }

    public void OpenForInsert(Workshop_CacheTab.Data openData)
    {
        OpenWindow(openData);
    }

    private void Renew()
    {
        _items = Game.State.Inventory.GetGems();
        _item = Game.State.Equipment.GetEx(_equipmentItemWidget.Item.UID);
        // Set before the rarity filter, so it is true whenever the player owns any gem, even if
        // none fit this item.
        HaveItems = _items.Count != 0;
        // Keeps gems up to the item's max rarity, rarest first, then ordered by CroppedId; every
        // entry sharing a CroppedId with an embedded gem is dropped.
        _items =
            _items.Where(g => g.Rarity <= _itemId.GetMaxGemRarity()).OrderByDescending(g => g.Rarity).ThenBy(g => g.CroppedId)
                .ToList();
        // Each match removes one inventory entry. The index is stepped back after a removal,
        // so an entry that shifts into the removed position is rechecked in that pass.
        for (var j = 0; j < _item.InsertedGems.Count; j++)
            for (var i = 0; i < _items.Count; i++)
                if (new ItemId(_item.InsertedGems[j].GemId.Id).CroppedId == _items[i].CroppedId)
                    _items.RemoveAt(i--);

        MakeBindReadyAndRebindAll();
    }

    private void OnInventoryChanged(InventoryItems items)
    {
        // Only deltas that touch gems rebuild the list.
        if (items.Items.Any(x => x.Kind == ItemKind.Gem))
        {
            Renew();
        }
    }

    private void OnEquipmentChanged(EquipmentInventoryDelta items)
    {
        // Matches by descriptor cropped id, not UID, so a change to another item with the same
        // descriptor also triggers Renew.
        if (items.Delta.Any(x => x.Item.EquipmentDescriptorWithLevelCroppedId == _item.EquipmentDescriptorWithLevelCroppedId))
        {
            Renew();
        }
    }

    protected void ChooseGem(GemId gemId)
    {
        // Without a selected slot the click is ignored.
        if (_selectedSlot < 0)
            return;

        _activeGem = gemId;
        _gems[_selectedSlot].Init(new ItemId(gemId.Id), false);
        _gems[_selectedSlot].MakeBindReadyAndRebindAll();
        _gems[_selectedSlot].gameObject.SetActive(true);
        _gems[_selectedSlot].GemId = gemId;
        var gemDescriptor = Game.Data.GetGemDescriptor(new ItemId(gemId.Id).CroppedId);
        // The level entry is found by the full gem id; if none matches, the boosts panel is
        // hidden.
        var levelDescriptor = gemDescriptor.Levels.Find(g => g.GemId == gemId.Id);
        if (levelDescriptor != null)
        {
            _gemBonusesPanel.gameObject.SetActive(true);
            _gemBonusesPanel.Initialize(levelDescriptor.Boosts);
        }
        else
            _gemBonusesPanel.gameObject.SetActive(false);

        DoItemAnimation();
        RebindAll();
    }

    public void OnInsertGemClick(int slotNum)
    {
        if (IsEquipmentLocked) return;

        // The request uses the slot widget's previewed GemId, and the preview is cleared at once
        // without waiting for the server reply.
        InsertGem(_gems[slotNum].GemId, slotNum);
        ClearSelectedItem();
        RebindAll();
    }

    private void ClearSelectedItem()
    {
        if (_selectedSlot >= 0)
        {
            _gems[_selectedSlot].GemId = null;
            _gems[_selectedSlot].gameObject.SetActive(false);
        }

        _gemBonusesPanel.gameObject.SetActive(false);
        _selectedSlot = -1;
        _activeGem = null;
    }

    protected void InsertGem(GemId gemId, int slot)
    {
        var request = new EmbedGemRequest { EquipmentItemUid = _item.UID, GemId = gemId, GemSlot = slot };

        // A false Result does nothing; only an exception shows an error.
        Game.Rpc.EmbedGem(request).Then(rez =>
        {
            if (rez.Result)
            {
                Renew();
            }
        }, exception => { Game.UI.Manager.ShowError(exception.Message); }, null);
    }

    private void ShowGemInfo(InventoryItem item)
    {
        Game.UI.Manager.OpenPopup(PopupId.GemInfoPopUp, new GemInfoContent.GemInfoData { Gem = item });
    }

    public void SetupGems(GameObject obj, object data, bool isNew)
    {
        var gem = data as InventoryItem;

        // Collection entries that are not InventoryItem leave the widget untouched.
        if (gem == null) return;

        var gemWidget = obj.GetComponent<GenericItemWidget>();
        gemWidget.Init(gem, false);
        // Init drops the handler added at the widget's last setup, so a reused widget keeps only
        // this one.
        gemWidget.Click += () => { ChooseGem(new GemId {Id = gem.Itemid}); };
    }

    private void DoItemAnimation()
    {
        // Any running tween is killed first, so repeated picks restart from 1.5x and shrink to 1x
        // over 0.5 seconds.
        _tweenScaleObjects[_selectedSlot].transform.DOKill();
        _tweenScaleObjects[_selectedSlot].transform.localScale = 1.5f * Vector3.one;
        _tweenScaleObjects[_selectedSlot].transform.DOScale(1f * Vector3.one, 0.5f)
            .SetEase(Ease.InBack)
            .SetAutoKill(true);
    }

    protected override void DeactivateCore()
    {
        // Dropping the preview here means the next activation starts without a stale slot.
        ClearSelectedItem();
        base.DeactivateCore();
    }
}
