/*
 * Displays one equipment item in the UI and exposes its localized texts, icon, rarity, set and
 * gem-slot state to data binding. Init assigns Item, which derives the ItemId and the slot count
 * from the item. It then looks up the item's set descriptor and rebinds, so the bindable getters
 * read fresh values. Slot methods take 1-based slot numbers from the UI and compare them against
 * the 0-based SlotNumber of InsertedGems. OpenInsertWindow remembers the chosen slot and hands
 * InsertGem to the gems cache tab as its callback; InsertGem then sends the EmbedGem request for
 * that slot.
 */
using System;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine.EventSystems;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class Equipment_ItemWidget : APropertyBindableBehaviour, ITutorialValueObject
    {
        protected EquipmentItem _item;
        protected ItemId _itemId;
        /// <summary>
        /// Derived from the item kind in the Item setter; gem slots 1 to this count count as
        /// unlocked.
        /// </summary>
        protected int _numberOfSlots;
        /// <summary>
        /// 0-based slot set by OpenInsertWindow and read later by InsertGem, which runs as a
        /// callback after the user picks a gem.
        /// </summary>
        protected int _selectedSlot;

        [Bindable]
        protected string Name
        {
            get { return _itemId.GetLocalizedName(); }
        }

        [Bindable]
        protected string Description
        {
            get { return _itemId.GetLocalizedDescription(); }
        }

        [Bindable]
        protected AsyncSprite ItemIcon
        {
            get { return IconPreloader.LoadIcon(_itemId, false); }
        }

        [Bindable]
        protected bool IsWearing
        {
            get { return _item.IsEquipped; }
        }

        [Bindable]
        protected string Rarity
        {
            get { return _itemId.GetLocalizedRarity(); }
        }

        [Bindable]
        protected SetDescriptor Set { get; set; }

        [Bindable]
        protected string SetName
        {
            // With no set, this shows the item's own localized rarity; with a set, the set's
            // cropped id is wrapped in an ItemId to get its localized name.
            get { return Set == null ? _itemId.GetLocalizedRarity() : new ItemId(Set.CroppedId).GetLocalizedName(); }
        }

        [Bindable(ReturnType = typeof(ItemRarityKind))]
        protected Enum SetRarity
        {
            // With no set, the number of ItemRarityKind members is cast to the enum, so the value
            // equals the member count instead of a set tier.
            get { return (ItemRarityKind)(Set == null ? Enum.GetValues(typeof(ItemRarityKind)).Length : Set.Tier); }
        }

        [Bindable]
        protected string MaxGemRarity
        {
            // The localization key is "Rarity_" followed by the item's maximum gem rarity.
            get { return ScriptLocalization.Get("Rarity_" + _itemId.GetMaxGemRarity()); }
        }

        [Bindable]
        protected string NumberOfSlots
        {
            get { return _numberOfSlots.ToString(); }
        }

        [Bindable]
        protected AsyncSprite GemIcon(int slotNumber)
        {
            // UI slots count from 1 and gem SlotNumber from 0, so slot 1 matches SlotNumber 0; an
            // empty slot yields a null icon.
            var gem = _item.InsertedGems.FirstOrDefault(gem1 => gem1.SlotNumber == (slotNumber - 1));
            return gem == null ? null : IconPreloader.LoadIcon(new ItemId(gem.GemId.Id), false);
        }

        [Bindable]
        protected ItemRarityKind GemRarity(int slotNumber)
        {
            var gem = _item.InsertedGems.FirstOrDefault(gem1 => gem1.SlotNumber == (slotNumber - 1));
            // An empty slot reports the enum's zero value.
            return gem == null ? default(ItemRarityKind) : new ItemId(gem.GemId.Id).Rarity;
        }

        [Bindable]
        protected bool IsGemInserted(int slotNumber)
        {
            return _item.InsertedGems.Any(gem => gem.SlotNumber == (slotNumber - 1));
        }

        [Bindable]
        protected bool IsSlotUnlocked(int slotNumber)
        {
            // With 2 slots, slots 1 and 2 are unlocked and slots 3 and 4 are not.
            return slotNumber <= _numberOfSlots;
        }

        [Bindable(ReturnType = typeof(ItemRarityKind))]
        public Enum ItemRarity
        {
            get { return _itemId.Rarity; }
        }

        [Bindable(ReturnType = typeof(SlotState))]
        public Enum SlotState(int slotNumber)
        {
            // Every slot shows Locked until a Workshop exists, and also when it is beyond the slot
            // count; otherwise it is Filled or Empty. global:: selects the SlotState type, because
            // this method has the same name.
            return !Game.CityRoot.IsBuildingAlreadyExist(BuildingType.Workshop) || !IsSlotUnlocked(slotNumber)
                ? global::SlotState.Locked
                : (IsGemInserted(slotNumber)
                    ? global::SlotState.Filled
                    : global::SlotState.Empty);
        }


        public EquipmentItem Item
        {
            get { return _item; }
            // Recomputes the ItemId and slot count, but leaves Set unchanged; Init sets Set
            // afterwards.
            set
            {
                _item = value;
                _itemId = new ItemId(value.EquipmentDescriptorWithLevelCroppedId);
                _numberOfSlots = _itemId.KindToSlotsAmount();
            }
        }

        public ItemId ItemId
        {
            get { return _itemId; }
        }

        /// <summary>
        /// Item must be assigned first, because the set lookup reads _itemId; the rebind comes last
        /// so bindings see the new item and set.
        /// </summary>
        public virtual void Init(EquipmentItem item)
        {
            Item = item;
            var setId = Game.Data.GetEquipmentItemDescriptor(_itemId.CroppedId).CroppedSetId;
            Set = StringUtil.IsNullOrEmpty(setId) ? null : Game.Data.GetEquipmentSetDescriptor(setId);

            MakeBindReadyAndRebindAll();
        }

        public virtual void OpenEquipmentInfo()
        {
            Game.UI.GetTab<Equipment_ItemInfoTab>(WindowId.EquipmentItemInfoWide).Open(_item.UID);
        }

        public void OpenGemInfo(int slotNumber)
        {
            // Expects a filled slot, because the gem found by FirstOrDefault is dereferenced
            // directly.
            var gem =
                new InventoryItem(
                    _item.InsertedGems.FirstOrDefault(gem1 => gem1.SlotNumber == (slotNumber - 1)).GemId.Id, 1);

            Game.UI.Manager.OpenPopup(PopupId.GemInfoPopUp, new GemInfoContent.GemInfoData() {Gem = gem});
        }

        public void OpenInsertWindow(int slotNum)
        {
            // While the hero is marching the insert window does not open.
            if (Game.State.Hero.InMarch)
            {
                return;
            }

            // Converts the 1-based UI slot to the 0-based index used by InsertGem and the request.
            _selectedSlot = slotNum - 1;

            var data = new Workshop_CacheTab.Data()
            {
                InsertAction = InsertGem,
                MaxGemRarity = _itemId.GetMaxGemRarity(),
                InsertionTargetItem = _item
            };

            Game.UI.GetTab<Workshop_CacheTab>(WindowId.GemsCache).OpenForInsert(data);
        }

        public void OpenGemHelp(int slotNum)
        {
            string content;
            // Slot 4 uses its own text with Epic, slot 3 the shared text with Rare, and any other
            // slot the shared text with Usual.
            switch (slotNum)
            {
                case 4:
                    content = string.Format(ScriptLocalization.GemSlot4InfoContent,
                        ItemRarityKind.Epic.GetLocalizedNameColored());
                    break;
                case 3:
                    content = string.Format(ScriptLocalization.GemSlotInfoContent,
                        ItemRarityKind.Rare.GetLocalizedNameColored());
                    break;
                default:
                    content = string.Format(ScriptLocalization.GemSlotInfoContent,
                        ItemRarityKind.Usual.GetLocalizedNameColored());
                    break;
            }
            Game.UI.OpenPopup(PopupId.OkDialogPopUp,
                new OkContent.Data() {Content = content, Title = ScriptLocalization.AttentionTitle});
        }

        public void RemoveGem(int slot)
        {
            // Removal is blocked only when the hero is marching and the item is also equipped.
            if (Game.State.Hero.InMarch && _item.IsEquipped)
            {
                return;
            }
            Game.UI.OpenPopup(PopupId.GemExtractPopup, new GemExtractContent.Data() {GemSlot = slot - 1, Item = _item});
        }

        /// <summary>
        /// Runs as the insert callback from the gems cache tab and uses the slot from the most
        /// recent OpenInsertWindow.
        /// </summary>
        protected void InsertGem(GemId gemId)
        {
            EmbedGemRequest request = new EmbedGemRequest()
            {
                EquipmentItemUid = _item.UID,
                GemId = gemId,
                GemSlot = _selectedSlot
            };
            Game.Rpc.EmbedGem(request);
        }

        public object GetTutorialValue()
        {
            // The tutorial identifies this widget by the item's cropped id.
            return _itemId.CroppedId;
        }
    }
}
