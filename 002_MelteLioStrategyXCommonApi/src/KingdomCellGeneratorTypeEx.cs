/*
 * Maps each kingdom cell generator type to its matching resource spot kind, and lists the
 * generator types other than the empty one.
 */
using System.Linq;

namespace MelteLio.StrategyX.Common.Api
{
    public static class KingdomCellGeneratorTypeEx
    {
        public static ResourceSpotKind ToSpotKind(this KingdomCellGeneratorType generatorKind)
        {
            switch (generatorKind)
            {
                case KingdomCellGeneratorType.FoodGenerator:
                    return ResourceSpotKind.FoodSpot;
                case KingdomCellGeneratorType.GoldGenerator:
                    return ResourceSpotKind.GoldSpot;
                case KingdomCellGeneratorType.IronGenerator:
                    return ResourceSpotKind.IronSpot;
                case KingdomCellGeneratorType.SilverGenerator:
                    return ResourceSpotKind.SilverSpot;
                case KingdomCellGeneratorType.StoneGenerator:
                    return ResourceSpotKind.StoneSpot;
                case KingdomCellGeneratorType.WoodGenerator:
                    return ResourceSpotKind.WoodSpot;
                // EmptyGenerator and any type not named above fall through to InvalidSpot. A newly
                // added generator type also maps to InvalidSpot until it gets its own case.
                default:
                    return ResourceSpotKind.InvalidSpot;
            }
        }

        /// <summary>
        /// Built by reflection on each access, so it picks up new generator types by itself,
        /// leaving out only EmptyGenerator.
        /// </summary>
        public static KingdomCellGeneratorType[] TrueGeneratorTypes
        {
            get
            {
                // Enum.GetValues returns the members sorted by value. A new array is built on
                // every read, so callers may keep or change it.
                return System.Enum.GetValues(typeof (KingdomCellGeneratorType))
                                              .Cast<KingdomCellGeneratorType>()
                                              .Where(x => x != KingdomCellGeneratorType.EmptyGenerator)
                                              .ToArray();
            }
        }
    }
}
