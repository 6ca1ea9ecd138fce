/*
 * Treats a loot bag as empty when it is null, has no item list or no items, or when every item in
 * it reports itself empty. The first non-empty item ends the check with false.
 */
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
    public static class LootBagEx
    {
        public static bool IsEmpty(this LootBag lootBag)
        {
            if (lootBag == null || lootBag.Items == null || lootBag.Items.Count <= 0)
                return true;
            foreach (var inventoryItem in lootBag.Items)
                if (!inventoryItem.IsEmpty())
                    return false;
            return true;
        }
    }
}
