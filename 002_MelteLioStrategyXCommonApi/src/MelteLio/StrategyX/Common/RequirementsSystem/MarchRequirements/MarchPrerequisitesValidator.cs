/*
 * Checks whether a hero can march against a monster. It records every condition that fails: march
 * slots used up, monster level above the allowed boost, or hero already in a march. It returns a
 * failure carrying all of them, or the shared success value when none failed.
 */
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.HeroSystem;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.RequirementsSystem.MarchRequirements
{
    public static class MarchPrerequisitesValidator
    {
        public static MarchPrerequisitesSatisfied ValidateHeroOnMonsterAttackPrerequisites(
            IEssentialKingdomCellObject target, IHeroManager heroManager, ISimpleBoostsBag boosts, int amountOfActiveMarches)
        {
            var failedAttributeReasons = new List<FailedMarchPrerequisitesId>();

            // Uses <= because active marches equal to the boost value already fill every slot; a
            // value of 3 with 3 active marches fails.
            if (boosts.GetCurrentValue(BoostKind.MarchesNumberValue) <= (ulong)amountOfActiveMarches)
                failedAttributeReasons.Add(FailedMarchPrerequisitesId.MarchCapacityReached);

            if (boosts.GetCurrentValue(BoostKind.MonsterAttackLevelValue) < (ulong)target.ObjectLevel)
                failedAttributeReasons.Add(FailedMarchPrerequisitesId.MonsterLevelTooHigh);

            if (heroManager.HeroInfo.InMarch != null)
                failedAttributeReasons.Add(FailedMarchPrerequisitesId.HeroAway);

            return failedAttributeReasons.Any()
                ? MarchPrerequisitesSatisfied.False(failedAttributeReasons)
                : MarchPrerequisitesSatisfied.True;
        }
    }
}
