/*
 * Tests how GameDataStorage loads and indexes the game data served by TestGd. It covers building
 * level and slot kind lookups, the mapping between monster levels and the researches that unlock
 * them, and the per-kind invader count. It also covers the checks run during Build that reject
 * level gaps, repeated levels and repeated ids. MinimalGd is a valid base that each test extends.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.CommonApi
{
    public class GameDataStorageTests
    {
        private static TestGd MinimalGd()
        {
            // Tactics grants no monster attack level, so Hunting and Tracking become the unlocks
            // for monster levels 1 and 2.
            var gd = new TestGd()
                .Building(BuildingType.Farm, BuildingSlotKind.OusideCitadel, TestGd.Level(1), TestGd.Level(2))
                .Research("Hunting", new ResearchLevelDescriptor { Level = 1, Boosts = { new SimpleBoostValue { Kind = BoostKind.MonsterAttackLevelValue, Value = 1 } } })
                .Research("Tactics", TestGd.ResearchLevel(1))
                .Research("Tracking", new ResearchLevelDescriptor { Level = 1, Boosts = { new SimpleBoostValue { Kind = BoostKind.MonsterAttackLevelValue, Value = 1 } } });
            // This ruins level 1 entry is the one that the repeated-ruins row duplicates.
            gd.Bundle.RuinChars.Add(new RuinsChars { Level = 1 });
            return gd;
        }

        [Fact]
        public void AcceptsConsecutiveLevelsAndIndexesThem()
        {
            var data = MinimalGd().Build();

            Assert.Equal(2, data.GetDescriptorForBuilding(BuildingType.Farm, 2).Level);
            Assert.Equal(BuildingSlotKind.OusideCitadel, data.GetSlotKind(BuildingType.Farm));
            // Monster levels are unlocked by the researches granting monster attack level, in load order.
            Assert.Equal("Hunting", data.GetResearchIdForMonsterUnlock(1));
            Assert.Equal("Tracking", data.GetResearchIdForMonsterUnlock(2));
            Assert.Null(data.GetResearchIdForMonsterUnlock(3));
            Assert.Equal(2, data.GetMonsterLevelByUnlockResearchId("Tracking"));
        }

        [Fact]
        public void CountsInvadersPerTierOnceForAMonsterKindWithSeveralLevels()
        {
            var gd = MinimalGd();
            // Six descriptors of the same kind 7 still give one key; the entry read at [7][6] is
            // level 6's 6 × 10 = 60.
            for (var level = 1; level <= 6; level++)
                gd.Bundle.MonsterDescriptors.Add(new MonsterDescriptor { MonsterKindId = 7, Level = level, AmountPerArea = level * 10 });

            var invaders = gd.Build().GetNumberOfInvaders();

            Assert.Equal(new[] { 7 }, invaders.Keys);
            Assert.Equal(60, invaders[7][6]);
        }

        [Theory]
        [InlineData("building level gap", typeof(ApplicationException))]
        [InlineData("building starts above 1", typeof(ApplicationException))]
        [InlineData("research level repeated", typeof(ApplicationException))]
        [InlineData("research id repeated", typeof(ArgumentException))]
        [InlineData("ruins level repeated", typeof(ArgumentException))]
        public void RejectsInconsistentLevelsAndRepeatedIds(string fault, Type exception)
        {
            var gd = MinimalGd();
            switch (fault)
            {
                case "building level gap": gd.Building(BuildingType.Mine, BuildingSlotKind.OusideCitadel, TestGd.Level(1), TestGd.Level(3)); break;
                case "building starts above 1": gd.Building(BuildingType.Mine, BuildingSlotKind.OusideCitadel, TestGd.Level(2)); break;
                case "research level repeated": gd.Research("Logistics", TestGd.ResearchLevel(1), TestGd.ResearchLevel(1)); break;
                // Tactics already exists in MinimalGd, so this adds a second research with the
                // same id.
                case "research id repeated": gd.Research("Tactics", TestGd.ResearchLevel(1)); break;
                case "ruins level repeated": gd.Bundle.RuinChars.Add(new RuinsChars { Level = 1 }); break;
            }

            // The checks run inside Build, so each fault is thrown there. Level-order faults give
            // ApplicationException; repeated research ids and ruins levels give ArgumentException.
            Assert.Throws(exception, () => gd.Build());
        }
    }
}
