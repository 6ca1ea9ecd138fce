/*
 * Splits an attacker's carrying capacity across the defender's resources. The boost-aware overload
 * first removes protected amounts and sorts the items by count, then the second overload shares
 * the capacity out item by item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
    public static class PlunderedLootCalculator
    {
        public static LootBag CalculatePlunderedLootHelper(List<InventoryItem> allAvailableResources,
            ulong attackerResourceCapacity, ISimpleBoostsBag boostBag)
        {
            var result = from x in allAvailableResources.Select(x =>
            {
                // Silver uses its own protection boost, and every other item uses the general one.
                // A count below protection becomes 0 instead of wrapping.
                ulong protectionValue = x.Itemid.Equals(ItemIds.Silver.Str)
                    ? boostBag.GetCurrentValue(BoostKind.SilverProtectionValue)
                    : boostBag.GetCurrentValue(BoostKind.ResourcesProtectionValue);
                ulong val = x.Count < protectionValue ? 0 : x.Count - protectionValue;
                return new InventoryItem(x.Itemid, val);
            }).ToList()
                orderby x.Count
                select x;
                        

            return CalculatePlunderedLootHelper(result.ToList(), attackerResourceCapacity);
        }

        public static LootBag CalculatePlunderedLootHelper(List<InventoryItem> overallLoot,
            ulong attackerResourceCapacity)
        {
            int remaining = overallLoot.Count;

            List<InventoryItem> plundered = new List<InventoryItem>();

            foreach (var item in overallLoot)
            {
                // Each item may take an equal share of the capacity still left, and the ascending
                // sort lets unused shares pass on. For example, capacity 90 over counts 10, 50 and
                // 100 yields 10, 40 and 40.
                ulong resourceCount = attackerResourceCapacity/(ulong) remaining;
                var toGet = Math.Min(item.Count, resourceCount);
                plundered.Add(new InventoryItem {Count = toGet, Itemid = item.Itemid});
                attackerResourceCapacity -= toGet;
                remaining--;
            }

            return new LootBag {Items = plundered};
        }
    }
}
