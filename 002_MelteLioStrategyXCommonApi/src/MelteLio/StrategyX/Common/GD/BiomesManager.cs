/*
 * Finds which biome zones contain a map point by testing it against each descriptor's rectangle.
 * The result holds the zone id of every matching descriptor, in descriptor order, so a point
 * inside overlapping biomes gets all of their ids, and a point in none gets an empty list.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.GD
{
    public class BiomesManager
    {
        private readonly List<BiomeDescriptor> _biomeDescriptors;

        public BiomesManager(List<BiomeDescriptor> biomeDescriptors)
        {
            _biomeDescriptors = biomeDescriptors;
        }

        public List<int> GetBiomesOfLocation(int x, int y)
        {
            var biomes = new List<int>();

            foreach (var biome in _biomeDescriptors)
            {
                var isLocationInBiome = IsLocationInsideBiome(x, y, biome);

                if (isLocationInBiome)
                    biomes.Add((int)biome.ZoneId);
            }

            return biomes;
        }

        private bool IsLocationInsideBiome(int x, int y, BiomeDescriptor descriptor)
        {
            var xLeft = descriptor.TopLeftPointX;

            var xRight = descriptor.BottomRightPointX;

            var yTop = descriptor.TopLeftPointY;

            var yBottom = descriptor.BottomRightPointY;

            // All four edges are inclusive. Top must not exceed bottom, or no point matches. For
            // example, rectangle (0,0)-(10,5) contains (10,5) but not (10,6).
            return x >= xLeft && x <= xRight && y >= yTop && y <= yBottom;
        }
    }
}
