/*
 * Checks the hero-on-monster attack check with boosts that allow two marches and monsters up to
 * level 5. In the first row, one active march, a level 5 monster and a hero at home give a passing
 * result with no failures. In the second, two active marches, a level 6 monster and a hero away
 * give all three failures in that order.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.HeroSystem;
using MelteLio.StrategyX.Common.RequirementsSystem.MarchRequirements;
using Xunit;

namespace Tests.CommonApi
{
    public class MarchPrerequisitesValidatorTests
    {
        [Theory]
        [InlineData(1, 5, false, new FailedMarchPrerequisitesId[0])]
        [InlineData(2, 6, true, new[] { FailedMarchPrerequisitesId.MarchCapacityReached, FailedMarchPrerequisitesId.MonsterLevelTooHigh, FailedMarchPrerequisitesId.HeroAway })]
        public void HeroOnMonsterNeedsAFreeMarchAnAllowedLevelAndTheHeroHome(int activeMarches, int monsterLevel, bool heroAway, FailedMarchPrerequisitesId[] failed)
        {
            // Two marches allowed; monsters up to level 5 may be attacked.
            var boosts = new TestBoosts().Set(BoostKind.MarchesNumberValue, 2).Set(BoostKind.MonsterAttackLevelValue, 5);
            // A non-null InMarch, here a fresh march id for user 1, puts the hero away; null keeps
            // it home.
            var hero = new Hero { HeroInfo = new HeroInfo { InMarch = heroAway ? MarchId.GetNewUserMarchId(new UserId { Id = 1 }) : null } };

            var result = MarchPrerequisitesValidator.ValidateHeroOnMonsterAttackPrerequisites(
                new KingdomCellObjectRpc { ObjectType = KingdomObjectType.Monster, ObjectLevel = monsterLevel }, hero, boosts, activeMarches);

            Assert.Equal(failed.Length == 0, result.Result);
            // A result that leaves its failure list null is compared as empty.
            Assert.Equal(failed, result.FailedPrerequisitesID ?? new System.Collections.Generic.List<FailedMarchPrerequisitesId>());
        }

        /// <summary>
        /// The player's hero as the march check reads it.
        /// </summary>
        private class Hero : IHeroManager
        {
            public IHeroInfo HeroInfo { get; set; }
        }
    }
}
