/*
 * Converts an ItemKind into the matching combat unit kind or resource type. Kinds with no
 * counterpart map to UnknownType or UnknownResource rather than throwing.
 */
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    public static class ItemKingEx
    {
        public static CombatUnitKind ToCombatUnitKind(this ItemKind itemKind)
        {
            switch (itemKind)
            {
                // Each of the six unit item kinds has a CombatUnitKind of the same name.
                case ItemKind.Hero:
                    return CombatUnitKind.Hero;
                case ItemKind.Cavalry:
                    return CombatUnitKind.Cavalry;
                case ItemKind.Infantry:
                    return CombatUnitKind.Infantry;
                case ItemKind.Siege:
                    return CombatUnitKind.Siege;
                case ItemKind.Peasant:
                    return CombatUnitKind.Peasant;
                case ItemKind.Thief:
                    return CombatUnitKind.Thief;
                default:
                    // Any kind that is not a unit, such as a resource or equipment item, ends
                    // here.
                    return CombatUnitKind.UnknownType;
            }
        }

        public static ResourceType ToResourceType(this ItemKind itemKind)
        {
            switch (itemKind)
            {
                case ItemKind.Food:
                    return ResourceType.Food;
                case ItemKind.Wood:
                    return ResourceType.Wood;
                case ItemKind.Stone:
                    return ResourceType.Stone;
                case ItemKind.Iron:
                    return ResourceType.Iron;
                case ItemKind.Gold:
                    return ResourceType.Gold;
                case ItemKind.Gem:
                    // Only ItemKind.Gem maps to the Gem resource; ItemKind.Gems and the resource
                    // card kinds fall through to UnknownResource.
                    return ResourceType.Gem;
                default:
                    return ResourceType.UnknownResource;
            }
        }
    }
}
