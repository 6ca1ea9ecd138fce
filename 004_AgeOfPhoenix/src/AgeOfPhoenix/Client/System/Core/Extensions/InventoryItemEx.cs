/*
 * Extensions for inventory items and booster descriptors. Item names and descriptions come from
 * the ItemId parsed from Itemid. Booster text fills a localization template with the duration and
 * a value string.
 */
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static class InventoryItemEx
    {
        public static string GetLocalizedName(this InventoryItem @this)
        {
            return new ItemId(@this.Itemid).GetLocalizedName();
        }
        
        public static string GetLocalizedDescription(this InventoryItem @this)
        {
            return new ItemId(@this.Itemid).GetLocalizedDescription();
        }

        public static bool IsResource(this InventoryItem @this)
        {
            var category = @this.Kind;
            // Only the five basic resources count; gems and resource cards are not resources here,
            // unlike in ItemIdEx.ToCategory.
            return category == ItemKind.Food || category == ItemKind.Wood || category == ItemKind.Stone || category == ItemKind.Iron || category == ItemKind.Gold;
        }
        
        public static bool EqualsEx(this InventoryItem x, InventoryItem y)
        {
            // Equality compares only CroppedId and ignores every other field.
            return x.CroppedId == y.CroppedId;
        }
    }
}
namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static class BoosterDescriptorEx
    {
        public static string GetLocalizedName(this BoosterDescriptor @this)
        {
            var localizationString = I2.Loc.ScriptLocalization.Get(@this.Value.Kind + "_Name");
            // Percent kinds store tenths, so 125 shows as "12.5" and 120 as "12"; other kinds show
            // the raw value. The template takes the duration as {0} and the value as {1}.
            var valueAsString = @this.Value.Kind.ToString().Contains("Percent")
                ? (@this.Value.Value / 10f).ToString("#0.#")
                : @this.Value.Value.ToString();
            return string.Format(localizationString, @this.Seconds.ToTimeString(true), valueAsString);
        }

        public static string GetLocalizedDescription(this BoosterDescriptor @this)
        {
            var localizationString = I2.Loc.ScriptLocalization.Get(@this.Value.Kind + "_Desc");
            var valueAsString = @this.Value.Kind.ToString().Contains("Percent")
                ? (@this.Value.Value/10f).ToString("#0.#")
                : @this.Value.Value.ToString();
            return string.Format(localizationString, @this.Seconds.ToTimeString(true), valueAsString);
        }
    }
}
