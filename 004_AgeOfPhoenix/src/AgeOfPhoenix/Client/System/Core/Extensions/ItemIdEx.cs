/*
 * Classifies and localizes items identified by ItemId. ToCategory groups ItemKind values into UI
 * categories. The localization methods look up keys built from CroppedId and, when the text holds
 * {0}, fill it with GetLocalizedNumber. Boosters are routed to their BoosterDescriptor in
 * Game.Data instead.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static class ItemIdEx
    {
        public static ItemCategory ToCategory(this ItemId @this)
        {
            switch (@this.Kind)
            {
                case ItemKind.Food:
                case ItemKind.Wood:
                case ItemKind.Stone:
                case ItemKind.Iron:
                case ItemKind.Gold:
                case ItemKind.Gems:
                case ItemKind.CardFood:
                case ItemKind.CardWood:
                case ItemKind.CardStone:
                case ItemKind.CardIron:
                case ItemKind.CardGold:
                case ItemKind.ResGiftbox:
                    // Raw resources, gems, resource cards and resource gift boxes all share the
                    // Resources category.
                    return ItemCategory.Resources;
                case ItemKind.OpenMineBoosters:
                    return ItemCategory.TimeBooster;

                case ItemKind.Activity:
                case ItemKind.Packet:
	            case ItemKind.Resource:
                    return ItemCategory.VIPItem;
                    
                case ItemKind.HeroSkin:
                case ItemKind.HeroSkinBox:
                case ItemKind.InheritedHeroSkin:
                case ItemKind.InheritedHeroSkinBox:
                case ItemKind.HeroEmblem:
                case ItemKind.HeroBadge:
                case ItemKind.HeroBadgePack:
                case ItemKind.HeroBadgeTreasureBox:
                case ItemKind.RandomHeroSkinForGold:
                case ItemKind.ProvinceSkin:
                    return ItemCategory.HeroItem;
                    
                    
                case ItemKind.ArmyBooster:
                case ItemKind.ArmyTrainBooster:
                case ItemKind.ArmyHealBooster:
                    return ItemCategory.ArmyBoosters;
                    
                case ItemKind.Equipment:
                    return ItemCategory.Equipment;
                case ItemKind.Gem:
                    return ItemCategory.Gem;
                case ItemKind.Material:
                    return ItemCategory.Material;                 
                
                case ItemKind.Booster:
                    // Boosters whose Str is Booster25 through Booster28 count as shields; every
                    // other booster is a resource booster.
                    for (int i = 25; i <= 28; i++)
                    {
                        if (@this.Str == "Booster" + i)
                            return ItemCategory.Shield;
                    }
                    return ItemCategory.ResBooster;
                    
                case ItemKind.Thief:
	            case ItemKind.Hero:
	            case ItemKind.Infantry:
	            case ItemKind.Cavalry:
	            case ItemKind.Siege:
	            case ItemKind.Peasant:
                    return ItemCategory.Unit;
                    
                default:
                    // Any kind not listed falls into Other, so a new ItemKind lands there until it
                    // is added to a case.
                    return ItemCategory.Other;
            }
        }
        
        public static string GetLocalizedName(this ItemId @this)
        {
            switch (@this.Kind)
            {
                case ItemKind.Booster:
                    // Booster names come from the booster descriptor, so the key lookups below are
                    // not used for boosters.
                    return Game.Data.GetBooster(@this.CroppedId).GetLocalizedName();
            }
            
            var name = I2.Loc.ScriptLocalization.Get(@this.CroppedId + "_Name");

            // Falls back to a lowercase "_name" key when the "_Name" key yields an empty string.
            if (string.IsNullOrEmpty(name))
                name = I2.Loc.ScriptLocalization.Get(@this.CroppedId + "_name");
            
            // Text containing {0} receives the item's number, such as an amount or a duration,
            // formatted by GetLocalizedNumber.
            if (name.Contains("{0}"))
            {
                name = string.Format(name, @this.GetLocalizedNumber());
            }
            
            return name;
        }

        public static string GetLocalizedRarity(this ItemId @this)
        {
            // The key is "Rarity_" plus the enum name, for example "Rarity_Epic".
            return I2.Loc.ScriptLocalization.Get("Rarity_" + @this.Rarity);
        }
        
        /// <summary>
        /// Boosters use their descriptor's value. Other items are formatted by the suffix ItemId
        /// parsed, and NumberText is the fallback for any other suffix.
        /// </summary>
        public static string GetLocalizedNumber(this ItemId @this, bool longLocalization = true)
        {
            if (@this.Kind == ItemKind.Booster)
            {
                var booster = Game.Data.GetBooster(@this.Str);
                switch (booster.Value.Kind)
                {
                    case BoostKind.MoveSpeed:
                        // Move-speed boosts get a leading minus sign; double-time boosts show
                        // their duration text instead of a value.
                        return "-" + booster.Value.GetStringValue();
                    case BoostKind.MoveDoubleTime:
                        return booster.TimeStr;
                    default:
                        return booster.Value.GetStringValue();
                }    
            }
            
            switch (@this.NumberSuffix)
            {
                case 'k':
                case 'K':
                case 'M':
                case 'B':
                    // Magnitude suffixes are shown as resource amounts.
                    return @this.Number.ToResourceString(false);
                case 'h':
                case 'm':
                case 's':
                case 'd':
                    // Number is taken as seconds whichever time suffix was parsed.
                    var timeSpan = TimeSpan.FromSeconds(@this.Number);
                    // Exactly 30 days (a Number of 2592000) gets a fixed " 30" plus the localized
                    // day format instead of the general time string. The epsilon comparison
                    // amounts to an exact match.
                    if (Math.Abs(timeSpan.TotalDays - 30) < double.Epsilon)
                    {
                        return " 30" + I2.Loc.ScriptLocalization.DayFormat;
                    }
                    return timeSpan.ToTimeString(longLocalization);
                case 'p':
                    // The p suffix marks a percentage.
                    return @this.Number.ToPersentString();
                    default:
                    return @this.NumberText;
            }
        }
        
        public static string GetLocalizedDescription(this ItemId @this)
        {
            switch (@this.Kind)
            {
                case ItemKind.Booster:
                    return Game.Data.GetBooster(@this.CroppedId).GetLocalizedDescription();
            }
            
            var desc = I2.Loc.ScriptLocalization.Get(@this.CroppedId + "_Desc");
            
            // Unlike names, descriptions have no lowercase-key fallback; a {0} in the text is
            // filled the same way.
            if (desc.Contains("{0}"))
            {
                desc = string.Format(desc, @this.GetLocalizedNumber());
            }
            
            return desc;
        }

        public static bool IsResourceCard(this ItemId @this)
        {
            return @this.Kind == ItemKind.CardFood || @this.Kind == ItemKind.CardIron || @this.Kind == ItemKind.CardWood ||
                   @this.Kind == ItemKind.CardStone || @this.Kind == ItemKind.CardGold;
        }
        
        public static bool CanApplyFromShop(this ItemId @this)
        {
            // These four kinds cannot be applied from the shop; every other kind, including any
            // not listed anywhere, can.
            var nonCompatibleItemKinds = new[] {
                ItemKind.OpenMineBoosters,
                ItemKind.MonsterMoveSpeedBooster,
                ItemKind.MonsterMoveCordBooster,
                ItemKind.MonsterMoveRepairBooster
            };
            return !nonCompatibleItemKinds.Contains(@this.Kind);
        }
    }
}
