/*
 * Gives each rarity a chance of being the outcome of a craft, in proportion to how many
 * ingredients have that rarity and that rarity's weight.
 */
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
  public static class EquipmentRarityCalculator
  {
    /// <summary>
    /// Each step up in rarity halves the weight.
    /// </summary>
    static Dictionary<ItemRarityKind, int> _rarityWeightMap = new Dictionary<ItemRarityKind, int>
    {
      {ItemRarityKind.Simple, 32 },
      {ItemRarityKind.Usual, 16 },
      {ItemRarityKind.Unusual, 8 },
      {ItemRarityKind.Rare, 4 },
      {ItemRarityKind.Epic, 2 },
      {ItemRarityKind.Legendary, 1 }
    };

    public static Dictionary<ItemRarityKind, double> GetCraftProbabilities(List<ItemRarityKind> ingredients)
    {
      var result = new Dictionary<ItemRarityKind, double>();
      var totalWeight = ingredients.Sum(x => _rarityWeightMap[x]);

      foreach (var rarityGroup in ingredients.GroupBy(x=>x))
      {
        // For example, Simple plus Rare gives a total weight of 36, so Simple gets 32/36 ≈ 0.889
        // and Rare gets 4/36 ≈ 0.111. An empty list gives an empty result.
        result.Add(rarityGroup.Key, 1.0 * rarityGroup.Count() * _rarityWeightMap[rarityGroup.Key] / totalWeight);
      }

      return result;
    }

  }
}
