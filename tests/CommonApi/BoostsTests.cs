/*
 * Tests the boosts bag arithmetic through TestBoosts, which sets each boost kind per provider. It
 * covers how provider shares add up, how hero-reliant kinds drop hero addons when no hero is
 * present, and how march capacity, food production and troop stats combine flat values with
 * percents. The expected numbers fit percents held in tenths of a percent, so a value of 100 means
 * +10%.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using Xunit;

namespace Tests.CommonApi
{
    public class BoostsTests
    {
        /// <summary>
        /// A hero talent provider; the march capacity test shows that its share of a hero-reliant
        /// kind is dropped when there is no hero.
        /// </summary>
        private static readonly BoostProviderId Talent = new BoostProviderId(new HeroTalentWithLevel { TalentId = "Rage", Level = 1 });

        [Fact]
        public void KindTotalIsTheSumOfItsProvidersAndAProviderUpdateReplacesItsShare()
        {
            var vip = BoostProviderId.GetVipProviderId();
            var boosts = new TestBoosts()
                .Set(BoostKind.UnitsAttackPercent, 100)
                .Set(BoostKind.UnitsAttackPercent, 50, vip);
            Assert.Equal(150ul, boosts.GetCurrentValue(BoostKind.UnitsAttackPercent));

            // Setting the default provider again replaces its 100 with 30 rather than adding to
            // it, so the total is 30 + 50.
            boosts.Set(BoostKind.UnitsAttackPercent, 30);
            Assert.Equal(80ul, boosts.GetCurrentValue(BoostKind.UnitsAttackPercent));

            boosts.Set(BoostKind.UnitsAttackPercent, 0, vip);
            Assert.Equal(30ul, boosts.GetCurrentValue(BoostKind.UnitsAttackPercent));
            Assert.Single(boosts.GetExtendedCurrentBoostSnapshot(true).Boosts);
        }

        [Theory]
        [InlineData(true, 1920L)]
        [InlineData(false, 1320L)]
        public void MarchCapacityLeavesOutHeroAddonsOfHeroReliantKindsWithoutTheHero(bool withHero, long capacity)
        {
            // The percent kind relies on the hero; the flat kind does not, so its talent share always counts.
            var gd = new TestGd();
            gd.Bundle.HeroReliableBoosts.Add(BoostKind.MarchCapacityPercent);
            var boosts = new TestBoosts(gd.Build())
                .Set(BoostKind.MarchCapacityValue, 1000)
                .Set(BoostKind.MarchCapacityValue, 200, Talent)
                .Set(BoostKind.MarchCapacityPercent, 100)
                .Set(BoostKind.MarchCapacityPercent, 500, Talent);
            // With the hero: (1000 + 200) × (1 + 0.1 + 0.5) = 1920. Without it, the flat talent
            // 200 still counts but the percent talent 500 does not: 1200 × 1.1 = 1320.
            boosts.HeroPresent = withHero;

            Assert.Equal(capacity, boosts.GetMarchCapacity(withHero));
            Assert.Equal(withHero ? 600ul : 100ul, boosts.GetCurrentValue(BoostKind.MarchCapacityPercent));
        }

        [Fact]
        public void FoodProductionAddsSpeedPercentsAndSubtractsDividedDownUpkeep()
        {
            var boosts = new TestBoosts()
                .Set(BoostKind.FoodProductionByBuildingsPerHourValue, 1000)
                .Set(BoostKind.FoodProductionSpeedPercent, 100)
                .Set(BoostKind.ResourceProductionSpeedPercent, 100)
                .Set(BoostKind.ArmyUpkeepValue, 300)
                .Set(BoostKind.ArmyUpkeepReductionPercent, 500);

            // Speeds add rather than multiply: 1000 × (1 + 0.1 + 0.1) = 1200. The 300 upkeep
            // divided by 1 + 0.5 takes 200 off, leaving 1000; with 1500 upkeep, 1500 / 1.5 = 1000
            // leaves 200.
            Assert.Equal(1000L, boosts.GetFoodProductionPerHour());

            boosts.Set(BoostKind.ArmyUpkeepValue, 1500);
            Assert.Equal(200L, boosts.GetFoodProductionPerHour());
        }

        [Fact]
        public void TroopStatsApplyTheGeneralPercentThenTheirKindsPercent()
        {
            var gd = new TestGd().Unit(CombatUnitKind.Infantry, 1, new CombatUnitDescriptor { Attack = 100, Defence = 50, Health = 200 }).Build();
            var infantry = new CombatUnitType(CombatUnitKind.Infantry, 1);
            var boosts = new TestBoosts(gd)
                .Set(BoostKind.UnitsAttackPercent, 100).Set(BoostKind.InfantryAttackPercent, 200).Set(BoostKind.ArchersAttackPercent, 900)
                .Set(BoostKind.UnitsDefencePercent, 200).Set(BoostKind.InfantryDefencePercent, 500)
                .Set(BoostKind.UnitsHealthPercent, 100);

            // Attack is 100 × 1.1 × 1.2 = 132, and the archers percent does not touch infantry.
            // Defence is 50 × 1.2 × 1.5 = 90 and health is 200 × 1.1 = 220.
            Assert.Equal(132ul, boosts.GetTotalTroopAttack(gd, infantry));
            Assert.Equal(90ul, boosts.GetTotalTroopDefense(gd, infantry));
            Assert.Equal(220ul, boosts.GetTotalTroopHealth(gd, infantry));
        }
    }
}
