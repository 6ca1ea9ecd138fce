/*
 * Maps equipment slots to equipment kinds and derives per-item equipment data. An item is resolved
 * by parsing EquipmentDescriptorWithLevelCroppedId into an ItemId and looking up its cropped id in
 * Game.Data, so the slot comes from the descriptor. The slot-to-kind mapping appears in both
 * IsInCategory and ToEquipmentKind. Both throw for slots outside the five groups, and the
 * slot-based sprite and name overloads inherit that.
 */
using System;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static class EquipmentExt
    {
        public static string CroppedId(this EquipmentItem @this)
        {
            // Parses the stored id and returns its CroppedId, the same key the descriptor lookups
            // below use.
            return new ItemId(@this.EquipmentDescriptorWithLevelCroppedId).CroppedId;
        }

        public static bool IsInCategory(this EquipmentItem item, EquipmentKind kind)
        {
            var id = new ItemId(item.EquipmentDescriptorWithLevelCroppedId);
            var equipment = Assets.System.Core.Game.Data.GetEquipmentItemDescriptor(id.CroppedId);
            // Delegates to the slot overload, so a descriptor with an unmapped slot throws
            // ArgumentOutOfRangeException.
            return IsInCategory(equipment.EquipmentSlot, kind);
        }

        public static bool IsInCategory(this EquipmentItem item, EquipmentSlot slot)
        {
            var id = new ItemId(item.EquipmentDescriptorWithLevelCroppedId);
            var equipment = Assets.System.Core.Game.Data.GetEquipmentItemDescriptor(id.CroppedId);
            // Matches the exact slot, so a left-arm weapon does not match the right-arm or
            // both-arms slot.
            return equipment.EquipmentSlot.Equals(slot);
        }

        public static bool IsInCategory(this EquipmentSlot slot, EquipmentKind categoryKind)
        {
            switch (slot)
            {
                // All three weapon slots fall into the single Weapon kind.
                case EquipmentSlot.WeaponLeftArmSlot:
                case EquipmentSlot.WeaponRightArmSlot:
                case EquipmentSlot.WeaponBothArmsSlot:
                    return categoryKind == EquipmentKind.Weapon;

                case EquipmentSlot.LegsSlot:
                    return categoryKind == EquipmentKind.Boots;

                case EquipmentSlot.NeckSlot:
                    return categoryKind == EquipmentKind.Amulets;

                case EquipmentSlot.HeadSlot:
                    return categoryKind == EquipmentKind.Helmets;

                case EquipmentSlot.ChestSlot:
                    return categoryKind == EquipmentKind.Armor;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Gem slot count by rarity. Simple and Usual give 1, Unusual and Epic 2, Rare 3. Legendary
        /// gives 4 only once the player's Altar has reached level 21, otherwise 3. Any other rarity
        /// gives 0.
        /// </summary>
        public static int KindToSlotsAmount(this ItemId item)
        {
            switch (item.Rarity)
            {
                case ItemRarityKind.Simple:
                case ItemRarityKind.Usual:
                    return 1;

                case ItemRarityKind.Unusual:
                case ItemRarityKind.Epic:
                    return 2;

                case ItemRarityKind.Rare:
                    return 3;

                case ItemRarityKind.Legendary:
                    // The Altar check reads the current city state on every call, so a Legendary
                    // item's count rises from 3 to 4 as soon as that building level exists.
                    var lvl = new BuildingWithLevel {BuildingType = BuildingType.Altar, Level = 21};
                    return Assets.System.Core.Game.State.City.BuildingOfLevelConstructed(lvl) ? 4 : 3;
            }
            return 0;
        }

        public static ItemRarityKind GetMaxGemRarity(this ItemId item)
        {
            // The highest gem rarity allowed equals the item's own rarity.
            return item.Rarity;
        }

        public static EquipmentKind ToEquipmentKind(this EquipmentSlot slot)
        {
            switch (slot)
            {
                case EquipmentSlot.WeaponLeftArmSlot:
                case EquipmentSlot.WeaponRightArmSlot:
                case EquipmentSlot.WeaponBothArmsSlot:
                    return EquipmentKind.Weapon;

                case EquipmentSlot.LegsSlot:
                    return EquipmentKind.Boots;

                case EquipmentSlot.NeckSlot:
                    return EquipmentKind.Amulets;

                case EquipmentSlot.HeadSlot:
                    return EquipmentKind.Helmets;

                case EquipmentSlot.ChestSlot:
                    return EquipmentKind.Armor;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public static string GetLocalizedName(this EquipmentKind @this, bool shieldSlot = false)
        {
            // The key is the enum name plus "_Name", so Boots gives "Boots_Name". With shieldSlot
            // set, "Shield_Name" is used whatever the kind.
            var localizedStr = (shieldSlot ? "Shield" : @this.ToString()) + "_Name";
            return I2.Loc.ScriptLocalization.Get(localizedStr);
        }

        public static UnityEngine.AsyncSprite GetEquipmentTypeSprite(this EquipmentKind @this)
        {
            // The sprite is looked up by the bare enum name, so each EquipmentKind member needs an
            // external sprite of the same name.
            return Scripts.IconPreloader.LoadExternalSprite(@this.ToString());
        }

        public static UnityEngine.AsyncSprite GetEquipmentTypeSprite(this EquipmentSlot @this)
        {
            return @this.ToEquipmentKind().GetEquipmentTypeSprite();
        }

        public static string GetLocalizedName(this EquipmentSlot @this)
        {
            // Always passes shieldSlot as false, so this overload never names a slot as a shield.
            return @this.ToEquipmentKind().GetLocalizedName();
        }
    }
}
