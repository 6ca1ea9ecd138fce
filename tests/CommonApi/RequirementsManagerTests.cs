/*
 * Checks RequirementsManager against a small game data set built with TestGd: a farm upgrade, a
 * research level, two unit kinds and a hero talent, each with time, gold and item costs and
 * prerequisites. TestPlayer serves as the inventory, army, research and talent manager, TestCity
 * holds the buildings and TestBoosts the boosts. Each test sets only the state it needs and reads
 * the returned ValidationResult through AssertOutcome.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using MelteLio.StrategyX.Common.ResearchSystem;
using MelteLio.StrategyX.Common.ResourceSystem;
using Xunit;

namespace Tests.CommonApi
{
    public class RequirementsManagerTests
    {
        private static readonly LocalTicks Now = new LocalTicks(0);
        private readonly TestPlayer _player = new TestPlayer();
        private readonly TestCity _city = new TestCity();
        private readonly TestBoosts _boosts;
        private readonly RequirementsManager _requirements;

        public RequirementsManagerTests()
        {
            // Farm level 2 lists Wood twice, 100 and 50, which the checks are expected to merge
            // into one price of 150, and it also needs the citadel at level 3.
            var gd = new TestGd()
                .Building(BuildingType.Farm, BuildingSlotKind.OusideCitadel, TestGd.Level(1), new BuildingLevelDescriptor
                {
                    Level = 2, TimeInSecs = 100, Gold = 10,
                    Requirements = { TestGd.Item("Wood", 100), TestGd.Item("Wood", 50), TestGd.BuildingAt(BuildingType.Citadel, 3) }
                })
                .Research("Tactics", TestGd.ResearchLevel(1), new ResearchLevelDescriptor
                {
                    Level = 2, TimeInSecs = 100, Gold = 20,
                    Requirements = { TestGd.ResearchAt("Basics", 1), TestGd.Item("Stone", 30) }
                })
                .Unit(CombatUnitKind.Infantry, 1, new CombatUnitDescriptor
                {
                    TimeInSecs = 10, Gold = 2, Size = 1,
                    Requirements = { TestGd.Item("Food", 100), TestGd.ResearchAt("Basics", 1) }
                })
                .Unit(CombatUnitKind.Beasts, 1, new CombatUnitDescriptor { TimeInSecs = 10, Gold = 5, Size = 3, Requirements = { TestGd.Item("Food", 10) } });
            // The talent goes straight into the bundle: Rage needs Fury at level 2 and one hero
            // skill point.
            gd.Bundle.HeroTalentsDescriptors.Add(new HeroTalentDescriptor
            {
                TalentId = "Rage",
                Requirements = { TestGd.TalentAt("Fury", 2), TestGd.Item("HeroSkillPoints", 1) }
            });
            var data = gd.Build();
            _boosts = new TestBoosts(data);
            // TestPlayer is passed for each manager role it implements, beside the city, the built
            // data and the boosts.
            _requirements = new RequirementsManager(_player, _city, _player, _player, data, _boosts, _player);
        }

        private static readonly CombatUnitType Infantry1 = new CombatUnitType(CombatUnitKind.Infantry, 1);
        private static readonly CombatUnitType Beasts1 = new CombatUnitType(CombatUnitKind.Beasts, 1);

        /// <summary>
        /// At most one failure is expected per case: a null type means none, otherwise exactly one
        /// of that type; the flag is compared with AreGoldRequirementsSatisfied.
        /// </summary>
        private static void AssertOutcome(ValidationResult result, Type failed, bool goldOffered)
        {
            if (failed == null)
                Assert.Empty(result.FailedRequirements);
            else
                Assert.IsType(failed, Assert.Single(result.FailedRequirements));
            Assert.Equal(goldOffered, result.AreGoldRequirementsSatisfied);
        }

        [Fact]
        public void BuildingCostsBoostedTimeGoldAndMergedResources()
        {
            _city.Put(0, BuildingType.Citadel, 3);
            _player.Items["Wood"] = 150;
            _player.Items["Gold"] = 10;
            // With a speed boost of 1000, the 100 s base time is expected as 50 s, while gold
            // stays at 10.
            _boosts.Set(BoostKind.BuildingSpeedPercent, 1000);

            var result = _requirements.ValidateBuildingRequirements(BuildingType.Farm, 2, Now);

            AssertOutcome(result, null, true);
            Assert.Equal(50ul, result.TimeInSecs);
            Assert.Equal(10ul, result.GoldPrice);
            var wood = Assert.Single(result.ResourcePrice.Items);
            Assert.Equal("Wood", wood.Itemid);
            Assert.Equal(150ul, wood.Count);
        }

        /// <summary>
        /// Each row breaks one condition. Citadel 2, below 3, fails the building and leaves gold
        /// unsatisfied; 149 wood fails the item yet gold is satisfied; a busy build queue fails
        /// likewise with gold satisfied; 9 gold against the price of 10 fails nothing listed but
        /// leaves gold unsatisfied.
        /// </summary>
        [Theory]
        [InlineData(2, 150ul, false, 10ul, typeof(BuildingRequirement), false)]
        [InlineData(3, 149ul, false, 10ul, typeof(InventoryItemRequirement), true)]
        [InlineData(3, 150ul, true, 10ul, typeof(BuildQueueIsEmptyRequirement), true)]
        [InlineData(3, 150ul, false, 9ul, null, false)]
        public void BuildingBlockedByEachUnmetRequirement(int citadelLevel, ulong wood, bool queueBusy, ulong gold, Type failed, bool goldOffered)
        {
            _city.Put(0, BuildingType.Citadel, citadelLevel);
            // A second farm, upgrading in slot 30, is the busy build queue the third row expects.
            if (queueBusy)
                _city.Put(30, BuildingType.Farm, 1, BuildingCellState.Upgrading);
            _player.Items["Wood"] = wood;
            _player.Items["Gold"] = gold;

            AssertOutcome(_requirements.ValidateBuildingRequirements(BuildingType.Farm, 2, Now), failed, goldOffered);
        }

        /// <summary>
        /// A missing prior research fails with gold unsatisfied. With the queue busy, another
        /// research upgrading leaves gold satisfied but Tactics itself upgrading does not, though
        /// both fail on the queue.
        /// </summary>
        [Theory]
        [InlineData(false, false, null, typeof(ResearchRequirement), false)]
        [InlineData(true, true, "Other", typeof(ResearchQueueIsEmptyRequirement), true)]
        [InlineData(true, true, "Tactics", typeof(ResearchQueueIsEmptyRequirement), false)]
        public void ResearchNeedsPriorResearchAndFreeQueueButNotGoldForTheOneUpgrading(bool basicsDone, bool queueBusy, string upgrading, Type failed, bool goldOffered)
        {
            // Finished research is keyed as id followed by level, so Basics at level 1 is Basics1.
            if (basicsDone)
                _player.Finished.Add("Basics1");
            _player.ResearchBusy = queueBusy;
            // Only this id reports ResearchUpgrading; null makes every research normal.
            _player.Upgrading = upgrading;
            _player.Items["Stone"] = 30;
            _player.Items["Gold"] = 20;

            AssertOutcome(_requirements.ValidateResearchRequirement("Tactics", 2, Now), failed, goldOffered);
        }

        [Fact]
        public void TroopCostsScaleWithCountAndTierCostBoostAndBusyQueueStillSellsForGold()
        {
            _player.Finished.Add("Basics1");
            _player.TrainBusy = true;
            _player.Items["Food"] = 250;
            _player.Items["Gold"] = 10;
            // Five infantry at 10 s, 2 gold and 100 food each come to 50 s, 10 gold and 500 food.
            // The train speed boost is expected to bring the time to 25 and the tier cost boost
            // the food to 250, with gold left at 10.
            _boosts.Set(BoostKind.TrainSpeedPercent, 1000).Set(BoostKind.InfantryT1CostPercent, 1000);

            var result = _requirements.ValidateCombatUnitRequirement(Infantry1, 5, Now);

            // A busy train queue is the only failure, and gold is still satisfied.
            AssertOutcome(result, typeof(TroopTrainQueueIsEmptyRequirement), true);
            Assert.Equal(25ul, result.TimeInSecs);
            Assert.Equal(10ul, result.GoldPrice);
            Assert.Equal(250ul, Assert.Single(result.ResourcePrice.Items).Count);
        }

        /// <summary>
        /// With 9 already counted, 2 more beasts of size 3 add 6 and land exactly on the cap of 15;
        /// 3 more add 9, reach 18 and fail.
        /// </summary>
        [Theory]
        [InlineData(2ul, true)]
        [InlineData(3ul, false)]
        public void BeastsCapCountsBeastsInEveryStateBySizeInclusive(ulong toTrain, bool fits)
        {
            // 3 beasts of size 3 spread over three states (9) plus an infantry that does not count.
            _player.UserArmy.CityTroops.Add(new Troop(Beasts1, 1));
            _player.UserArmy.CityTroops.Add(new Troop(Infantry1, 4));
            _player.UserArmy.OutOfCityTroops.Add(new Troop(Beasts1, 1));
            _player.UserArmy.BeastsTrainQueue.Add(new Troop(Beasts1, 1));
            _player.Items["Food"] = 1000;
            _player.Items["Gold"] = 1000;
            _boosts.Set(BoostKind.BeastsMaxAliveNumberValue, 15);

            var result = _requirements.ValidateBeastsUnitRequirement(Beasts1, toTrain, Now);

            AssertOutcome(result, fits ? null : typeof(BeastsMaximumAliveRequirement), fits);
        }

        [Fact]
        public void HealCostsSixtyPercentSkipsUnitPrerequisitesAndNeedsFreeHealQueue()
        {
            // Basics is not researched: healing existing units does not ask for it.
            _player.HealBusy = true;
            _player.Items["Food"] = 180;
            _player.Items["Gold"] = 3;
            // Three infantry at base cost are 300 food, 6 gold and 30 s. Sixty percent gives 180
            // food and 18 s, the heal time boost is expected to bring the time to 9 s, and gold is
            // expected as 3.
            _boosts.Set(BoostKind.HealTimePercent, 1000);

            var result = _requirements.ValidateCombatUnitRequirementForHeal(new List<Troop> { new Troop(Infantry1, 3) }, Now);

            // The busy heal queue is expected to surface as HeroTrainQueueIsEmptyRequirement.
            AssertOutcome(result, typeof(HeroTrainQueueIsEmptyRequirement), true);
            Assert.Equal(3ul, result.GoldPrice);
            Assert.Equal(180ul, Assert.Single(result.ResourcePrice.Items).Count);
            Assert.Equal(9ul, result.TimeInSecs);
        }

        [Fact]
        public void ResurrectCostIsReducedByBoostTakesNoTimeAndCostsAtLeastOneGold()
        {
            _player.Items["Food"] = 30;
            _player.Items["Gold"] = 1;
            // One infantry's 100 food is expected as 30 with the cost boost, its gold as 1, and
            // the time as 0.
            _boosts.Set(BoostKind.RessurectionCostPercent, 1000);

            var result = _requirements.ValidateCombatUnitRequirementForResurrect(new List<Troop> { new Troop(Infantry1, 1) }, Now);

            AssertOutcome(result, null, true);
            Assert.Equal(1ul, result.GoldPrice);
            Assert.Equal(30ul, Assert.Single(result.ResourcePrice.Items).Count);
            Assert.Equal(0ul, result.TimeInSecs);
        }

        [Theory]
        [InlineData(1, typeof(TalentRequirement))]
        [InlineData(2, null)]
        public void TalentNeedsLowerTalentLevelAndIsNeverSoldForGold(int furyLevel, Type failed)
        {
            // Rage asks for Fury at 2, so level 1 fails and 2 passes; even with 100 gold held,
            // gold is never satisfied, and price and time stay 0.
            _player.Talents["Fury"] = furyLevel;
            _player.Items["HeroSkillPoints"] = 1;
            _player.Items["Gold"] = 100;

            var result = _requirements.ValidateTalentRequirements("Rage", Now);

            AssertOutcome(result, failed, false);
            Assert.Equal(0ul, result.GoldPrice);
            Assert.Equal(0ul, result.TimeInSecs);
        }

        /// <summary>
        /// The player's inventory, army, research lab and hero talents as the requirement checks read them.
        /// </summary>
        private class TestPlayer : IInventory, IUserArmyManager, IResearchManager, IHeroTalentsManager
        {
            /// <summary>
            /// Item counts by id, gold included as the item Gold; a missing id counts as 0.
            /// </summary>
            public readonly Dictionary<string, ulong> Items = new Dictionary<string, ulong>();
            public readonly HashSet<string> Finished = new HashSet<string>();
            public readonly Dictionary<string, int> Talents = new Dictionary<string, int>();
            /// <summary>
            /// Each flag set true makes its queue report busy; the beasts queue always reports
            /// empty.
            /// </summary>
            public bool TrainBusy, HealBusy, ResearchBusy;
            public string Upgrading;

            public UserArmyState UserArmy { get; } = new UserArmyState();
            public ArmyState GetTotalConsumingArmy => null;

            public ulong Get(string itemId, LocalTicks currentTicks) => Items.TryGetValue(itemId, out var count) ? count : 0;
            public InventoryItem GetEx(string itemId, LocalTicks currentTicks) => new InventoryItem(itemId, Get(itemId, currentTicks));
            public bool IsTrainQueueEmpty() => !TrainBusy;
            public bool IsBeastsTrainQueueEmpty() => true;
            public bool IsHealQueueEmpty() => !HealBusy;
            public bool CheckQueueIsEmpty() => !ResearchBusy;
            public ResearchState? GetCurrentResearchState(string researchId) => researchId == Upgrading ? ResearchState.ResearchUpgrading : ResearchState.ResearchNormal;
            public bool IsResearchFinished(string researchId, int level) => Finished.Contains(researchId + level);
            /// <summary>
            /// A talent never set reads as level 0.
            /// </summary>
            public int GetCurrentTalentLevel(string talentId) => Talents.TryGetValue(talentId, out var level) ? level : 0;
        }
    }
}
