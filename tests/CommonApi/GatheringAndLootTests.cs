/*
 * Tests march gathering stats and plunder. The first test takes the mining characteristics of a
 * mixed army under capacity and mining-speed boosts, with and without a wood deposit. The second
 * checks how plundered loot leaves protected amounts and spreads carry capacity over the open
 * resource piles.
 */
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using Xunit;

namespace Tests.CommonApi
{
    public class GatheringAndLootTests
    {
        [Theory]
        [InlineData(false, 0.40, 0.08)]
        [InlineData(true, 0.48, 0.12)]
        public void MarchMiningTakesSlowestTroopSpeedsSummedLoadAndDepositBoost(bool onWoodDeposit, double miningSpeed, double goldMiningSpeed)
        {
            var gd = new TestGd()
                .Unit(CombatUnitKind.Infantry, 1, new CombatUnitDescriptor { Capacity = 5, MiningSpeed = 20, GoldMiningSpeed = 8 })
                .Unit(CombatUnitKind.Cavalry, 1, new CombatUnitDescriptor { Capacity = 10, MiningSpeed = 30, GoldMiningSpeed = 10 });
            // A level 1 deposit speeds mining by its tier's boost in percent: wood +20%, gold +50%.
            gd.YieldPlaces.Add(new YieldPlaceDescriptor { Resource = "Wood", Tier = 1, MiningSpeedBoost = 20 });
            gd.YieldPlaces.Add(new YieldPlaceDescriptor { Resource = "Gold", Tier = 1, MiningSpeedBoost = 50 });
            var data = gd.Build();
            // Raw capacity is 100 × 5 + 10 × 10 = 600, and the 500 capacity boost (+50%) gives
            // 900.
            var army = new ArmyState { Troops = { new Troop(new CombatUnitType(CombatUnitKind.Infantry, 1), 100), new Troop(new CombatUnitType(CombatUnitKind.Cavalry, 1), 10) } };
            var deposit = onWoodDeposit ? new KingdomCellObjectRpc { ObjectType = (int) KingdomCellObjectType.ResourceGenerator, ObjectLevel = 1, GeneratorKind = (int) KingdomCellGeneratorType.WoodGenerator } : null;
            // The expected speeds fit the slowest troop. Infantry's 20, doubled by the 1000 mining
            // boost, is 0.40, and ×1.2 on the wood deposit it is 0.48. For gold, the slowest 8
            // gives 0.08 without that boost, and 0.12 with the +50%.
            var boosts = new TestBoosts(data).Set(BoostKind.UnitsCapacityPercent, 500).Set(BoostKind.MiningSpeedPercent, 1000);

            var stats = ArmyGatheringStatsCalculator.GetMarchMiningCharacteristics(boosts, true, army, data, deposit);

            Assert.Equal(900ul, stats.Capacity);
            Assert.Equal(6ul, stats.GoldCapacity);
            Assert.Equal(miningSpeed, stats.MiningSpeed, 9);
            Assert.Equal(goldMiningSpeed, stats.GoldMiningSpeed, 9);
            Assert.Equal(600ul, ArmyGatheringStatsCalculator.GetArmyCapacity(army, data));
        }

        [Fact]
        public void PlunderKeepsProtectedAmountsAndSharesCapacityFromTheSmallestPileUp()
        {
            var held = new List<InventoryItem> { new InventoryItem("Food", 300), new InventoryItem("Wood", 900), new InventoryItem("Silver", 600) };
            var boosts = new TestBoosts().Set(BoostKind.ResourcesProtectionValue, 100).Set(BoostKind.SilverProtectionValue, 500);

            // The silver-only protection of 500 leaves 100 silver open, so it is not added to the
            // general 100; food and wood each keep 100.
            var loot = PlunderedLootCalculator.CalculatePlunderedLootHelper(held, 900, boosts);

            // Open to plunder: Silver 100, Food 200, Wood 800; 900 capacity split 300, then 400, then what is left.
            Assert.Equal(new[] { "Silver:100", "Food:200", "Wood:600" }, loot.Items.Select(x => x.Itemid + ":" + x.Count));
        }
    }
}
