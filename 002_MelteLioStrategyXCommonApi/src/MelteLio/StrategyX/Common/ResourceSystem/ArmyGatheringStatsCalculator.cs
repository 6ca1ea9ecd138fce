/*
 * Derives a march's carrying capacity and gathering speeds from its troops, the deposit it works
 * and the player's boosts. CalculateEssentialValues sums the troops' load and takes their slowest
 * mining speeds. ApplyLocationMiningBoost scales those speeds by the deposit level's yield-place
 * bonus. The two GetMarchMiningCharacteristics overloads then apply the boost bag's percentages
 * and convert the speeds to per-second rates. They differ only in whether hero presence is passed
 * to the bag explicitly.
 */
using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using System;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
  public static class ArmyGatheringStatsCalculator
  {
    /// <summary>
    /// The three boost kinds that the mining calculations below read. ExtractMiningRelatedBoosts
    /// copies only these kinds.
    /// </summary>
    private static readonly BoostKind[] MiningRelatedBoosts = new[]
    {
      BoostKind.GoldMiningSpeedPercent,
      BoostKind.MiningSpeedPercent,
      BoostKind.UnitsCapacityPercent
    };

    private static void ApplyLocationMiningBoost(ref double miningSpeed, ref double goldMiningSpeed, IGameDataStorage gameDataStorage, [CanBeNull]IEssentialKingdomCellObject kingdomCellObject)
    {
      if (kingdomCellObject == null || !kingdomCellObject.IsValidResourceDeposit())
      {
        return;
      }

      var rssType = ResourceConverter.GetResourceKindFromGeneratorType(kingdomCellObject.GeneratorKind);
      // Deposit levels start at 1, so level 1 reads index 0 of the descriptor list.
      var yp = gameDataStorage.GetYieldPlaceDescriptors(rssType)[kingdomCellObject.ObjectLevel - 1];
      // Gold speed takes the gold descriptor for the same level, whatever resource the deposit
      // yields.
      var goldYp = gameDataStorage.GetYieldPlaceDescriptors(ItemKind.Gold)[kingdomCellObject.ObjectLevel - 1];
      // For example, a MiningSpeedBoost of 20 turns a speed of 5 into 5 × 1.2 = 6.
      miningSpeed *= 1 + yp.MiningSpeedBoost / 100.0;
      goldMiningSpeed *= 1 + goldYp.MiningSpeedBoost / 100.0;
    }

    public static SimpleBoostsList ExtractMiningRelatedBoosts(this ISimpleBoostsBag boosts)
    {
      var result = new SimpleBoostsList()
      {
        Boosts = new List<SimpleBoostValue>()
      };
      foreach (var k in MiningRelatedBoosts)
      {
        var value = boosts.GetCurrentValue(k);
        // Kinds whose current value is zero are left out, so the list can be empty.
        if (value != 0)
        {
          result.Boosts.Add(new SimpleBoostValue()
          {
            Kind = k,
            Value = value
          });
        }
      }

      return result;
    }

    public static MarchMiningCharacteristics GetMarchMiningCharacteristics(
      ISimpleBoostsBag boosts,
      ArmyState army,
      IGameDataStorage gameDataStorage,
      [CanBeNull] IEssentialKingdomCellObject resourceDeposit)
    {
      ulong troopLoad;
      double miningSpeed, goldMiningSpeed;
      // Must run before the location boost, which scales the raw speeds this call produces.
      CalculateEssentialValues(army, gameDataStorage, out troopLoad, out miningSpeed, out goldMiningSpeed);
      ApplyLocationMiningBoost(ref miningSpeed, ref goldMiningSpeed, gameDataStorage, resourceDeposit);

      var foodWeight = GDConsts.FoodWeight;
      var goldWeight = GDConsts.GoldWeight;

      return new MarchMiningCharacteristics
      {
        Capacity = boosts.IncreaseByPercent(
          troopLoad / foodWeight,
          BoostKind.UnitsCapacityPercent),
        GoldCapacity = troopLoad / goldWeight,

        GoldMiningSpeed = boosts.IncreaseByPercent(
                            goldMiningSpeed,
                            BoostKind.GoldMiningSpeedPercent) /
                          GDConsts.GatheringSpeedToSecondsModifier,

        MiningSpeed = boosts.IncreaseByPercent(miningSpeed,
          BoostKind.MiningSpeedPercent) /
                      GDConsts.GatheringSpeedToSecondsModifier
      };
    }

    public static MarchMiningCharacteristics GetMarchMiningCharacteristics(
      IExtendedBoostsBag boosts,
      bool withHero,
      ArmyState army,
      IGameDataStorage gameDataStorage,
      [CanBeNull] IEssentialKingdomCellObject resourceDeposit)
    {
      ulong troopLoad;
      double miningSpeed, goldMiningSpeed;
      CalculateEssentialValues(army, gameDataStorage, out troopLoad, out miningSpeed, out goldMiningSpeed);
      ApplyLocationMiningBoost(ref miningSpeed, ref goldMiningSpeed, gameDataStorage, resourceDeposit);

      var foodWeight = GDConsts.FoodWeight;
      var goldWeight = GDConsts.GoldWeight;

      return new MarchMiningCharacteristics
      {
        Capacity = boosts.IncreaseByPercent(
          troopLoad / foodWeight,
          withHero,
          BoostKind.UnitsCapacityPercent),
        GoldCapacity = troopLoad / goldWeight,

        GoldMiningSpeed = boosts.IncreaseByPercent(
                            goldMiningSpeed,
                            withHero,
                            BoostKind.GoldMiningSpeedPercent) /
                          GDConsts.GatheringSpeedToSecondsModifier,

        MiningSpeed = boosts.IncreaseByPercent(miningSpeed,
          withHero,
          BoostKind.MiningSpeedPercent) /
                      GDConsts.GatheringSpeedToSecondsModifier
      };
    }

    private static void CalculateEssentialValues(ArmyState army,
      IGameDataStorage gameDataStorage,
      out ulong troopLoad,
      out double miningSpeed,
      out double goldMiningSpeed)
    {
      // Starting at MaxValue lets Math.Min take the first troop's speed. An army with no troops
      // leaves both speeds at MaxValue and the load at 0.
      miningSpeed = Double.MaxValue;
      goldMiningSpeed = Double.MaxValue;
      troopLoad = 0;

      foreach (var troop in army.Troops)
      {
        var combatUnitDescriptor = gameDataStorage.GetDescriptorForCombatUnit(troop.CombatUnitType);

        troopLoad += combatUnitDescriptor.Capacity*troop.Amount;
        // The slowest troop type sets the mining speed for the whole army.
        miningSpeed = Math.Min(miningSpeed, combatUnitDescriptor.MiningSpeed);
        goldMiningSpeed = Math.Min(goldMiningSpeed, combatUnitDescriptor.GoldMiningSpeed);
      }
    }

    /// <summary>
    /// Gives the same unboosted food capacity that GetMarchMiningCharacteristics starts from,
    /// without computing any speeds.
    /// </summary>
    public static ulong GetArmyCapacity(ArmyState army,
      IGameDataStorage gameDataStorage)
    {
      ulong troopLoad = 0;

      foreach (var troop in army.Troops)
      {
        var combatUnitDescriptor = gameDataStorage.GetDescriptorForCombatUnit(troop.CombatUnitType);
        troopLoad += combatUnitDescriptor.Capacity*troop.Amount;
      }
      return troopLoad/GDConsts.FoodWeight;
    }
  }
}
