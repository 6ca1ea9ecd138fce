/*
 * Maps between generator types, resource types, item kinds, item ids and resource spot kinds with
 * switch statements. The conversions differ on unlisted input. The generator/resource pair and
 * GetResourceKindFromGeneratorType throw ArgumentException, and
 * TryGetResourceKindFromGeneratorType reports false. The building and spot mappings fall back to
 * an unknown or invalid value. ToGeneratedResourceType and ToGeneratorType are inverses over their
 * listed values, including the empty generator and the unknown resource.
 */
using System;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
    public static class ResourceConverter
    {
        /// <summary>
        /// EmptyGenerator maps to UnknownResource instead of throwing, so only values outside the
        /// listed cases throw.
        /// </summary>
        public static ResourceType ToGeneratedResourceType(this KingdomCellGeneratorType generatorType)
        {
            switch (generatorType)
            {
                case KingdomCellGeneratorType.FoodGenerator:
                    return ResourceType.Food;
                case KingdomCellGeneratorType.GoldGenerator:
                    return ResourceType.Gold;
                case KingdomCellGeneratorType.IronGenerator:
                    return ResourceType.Iron;
                case KingdomCellGeneratorType.SilverGenerator:
                    return ResourceType.Silver;
                case KingdomCellGeneratorType.StoneGenerator:
                    return ResourceType.Stone;
                case KingdomCellGeneratorType.WoodGenerator:
                    return ResourceType.Wood;
                case KingdomCellGeneratorType.EmptyGenerator:
                    return ResourceType.UnknownResource;
                default:
                    throw new ArgumentException("Cell generator type wasn't recognized by system!");
            }
        }

        /// <summary>
        /// Takes the generator as a raw int, so any integer can arrive. EmptyGenerator gives
        /// ItemKind.Unknown, and other unlisted values throw with the current stack trace in the
        /// message.
        /// </summary>
        public static ItemKind GetResourceKindFromGeneratorType(int kcg)
        {
            switch (kcg)
            {
                case (int)KingdomCellGeneratorType.EmptyGenerator:
                    return ItemKind.Unknown;
                case (int)KingdomCellGeneratorType.FoodGenerator:
                    return ItemKind.Food;
                case (int)KingdomCellGeneratorType.StoneGenerator:
                    return ItemKind.Stone;
                case (int)KingdomCellGeneratorType.IronGenerator:
                    return ItemKind.Iron;
                case (int)KingdomCellGeneratorType.WoodGenerator:
                    return ItemKind.Wood;
                case (int)KingdomCellGeneratorType.SilverGenerator:
                    return ItemKind.Silver;
                case (int)KingdomCellGeneratorType.GoldGenerator:
                    return ItemKind.Gold;
            }

            throw new ArgumentException("Unknown generator kind:"+kcg+" ST:"+Environment.StackTrace);
        }

        /// <summary>
        /// Differs from GetResourceKindFromGeneratorType on EmptyGenerator: here it returns false
        /// with kind set to Unknown, as every unlisted value does, instead of a successful Unknown.
        /// Every path assigns kind, as the out parameter requires.
        /// </summary>
        public static bool TryGetResourceKindFromGeneratorType(int kcg, out ItemKind kind)
        {
            switch (kcg)
            {
                case (int)KingdomCellGeneratorType.FoodGenerator:
                    kind = ItemKind.Food;
                    break;
                case (int)KingdomCellGeneratorType.StoneGenerator:
                    kind = ItemKind.Stone;
                    break;
                case (int)KingdomCellGeneratorType.IronGenerator:
                    kind = ItemKind.Iron;
                    break;
                case (int)KingdomCellGeneratorType.WoodGenerator:
                    kind = ItemKind.Wood;
                    break;
                case (int)KingdomCellGeneratorType.SilverGenerator:
                    kind = ItemKind.Silver;
                    break;
                case (int)KingdomCellGeneratorType.GoldGenerator:
                    kind = ItemKind.Gold;
                    break;
                default:
                    kind = ItemKind.Unknown;
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Reverse of ToGeneratedResourceType; for example, Food goes to FoodGenerator and back to
        /// Food.
        /// </summary>
        public static KingdomCellGeneratorType ToGeneratorType(this ResourceType resourceType)
        {
            switch (resourceType)
            {
                case ResourceType.Food:
                    return KingdomCellGeneratorType.FoodGenerator;
                case ResourceType.Gold:
                    return KingdomCellGeneratorType.GoldGenerator;
                case ResourceType.Iron:
                    return KingdomCellGeneratorType.IronGenerator;
                case ResourceType.Silver:
                    return KingdomCellGeneratorType.SilverGenerator;
                case ResourceType.Stone:
                    return KingdomCellGeneratorType.StoneGenerator;
                case ResourceType.Wood:
                    return KingdomCellGeneratorType.WoodGenerator;
                case ResourceType.UnknownResource:
                    return KingdomCellGeneratorType.EmptyGenerator;
                default:
                    throw new ArgumentException("Resource type wasn't recognized by system!");
            }
        }

        /// <summary>
        /// Only the five listed building types map to a resource item id; any other type gives
        /// ItemIds.Unknown without throwing.
        /// </summary>
        public static ItemId ToItemIdFromBuildingType(this BuildingType buildingType)
        {
            switch (buildingType)
            {
                case BuildingType.Farm:
                    return ItemIds.Food;
                case BuildingType.Sawmill:
                    return ItemIds.Wood;
                case BuildingType.Mine:
                    return ItemIds.Iron;
                case BuildingType.Quarry:
                    return ItemIds.Stone;
                case BuildingType.Villa:
                    return ItemIds.Silver;
                default:
                    return ItemIds.Unknown;
            }
        }

        /// <summary>
        /// Unknown and any other unlisted kind give InvalidSpot instead of throwing.
        /// </summary>
        public static ResourceSpotKind ResourceSpotKindFromItemKind(ItemKind itemKind)
        {
            switch (itemKind)
            {
                case ItemKind.Food:
                    return ResourceSpotKind.FoodSpot;
                case ItemKind.Stone:
                    return ResourceSpotKind.StoneSpot;
                case ItemKind.Iron:
                    return ResourceSpotKind.IronSpot;
                case ItemKind.Wood:
                    return ResourceSpotKind.WoodSpot;
                case ItemKind.Silver:
                    return ResourceSpotKind.SilverSpot;
                case ItemKind.Gold:
                    return ResourceSpotKind.GoldSpot;
                default:
                    return ResourceSpotKind.InvalidSpot;
            }
        }
    }
}
