/*
 * Small helpers for ResourceType and ItemKind: turning a resource type into an item id string,
 * listing the resource types other than UnknownResource, and testing whether an item kind counts
 * as a resource.
 */
using System;
using System.Linq;

namespace MelteLio.StrategyX.Common.Api
{
    public static class ResourceTypeEx
    {
        public static string ToItemId(this ResourceType resourceType)
        {
            // The id is the enum member name; a numeric value with no named member yields its
            // digits instead.
            return resourceType.ToString();
        }
        public static ResourceType[] TrueResourceTypes
        {
            get
            {
                // Builds a fresh array on every access, in enum order, leaving out
                // UnknownResource.
                return Enum.GetValues(typeof(ResourceType)).Cast<ResourceType>()
                    .Where(x => x != ResourceType.UnknownResource)
                    .ToArray();
            }
        }

        /// <summary>
        /// Six item kinds return true; every other kind falls to default and returns false.
        /// </summary>
        public static bool IsResource(ItemKind kind)
        {
            switch (kind)
            {
                case ItemKind.Food:
                case ItemKind.Stone:
                case ItemKind.Iron:
                case ItemKind.Wood:
                case ItemKind.Silver:
                case ItemKind.Gold:
                    return true;
                default:
                    return false;
            }
        }
   }
}
