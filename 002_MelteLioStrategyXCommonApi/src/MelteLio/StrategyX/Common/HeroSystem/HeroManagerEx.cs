/*
 * Extension on IHeroManager that works out how many hits a hero can make against a monster with
 * the energy held in the inventory. Energy divided by the per-hit cost from BoostBagEx gives the
 * affordable hits, and the attack type then decides how many are allowed.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.HeroSystem
{
    public static class HeroManagerEx
    {
        private const int MinAmountOfUsualAttacks = 1;
        private const int MinAmountOfSerialAttacks = 2;

        public static long GetMaxAmountOfHitsByType(this IHeroManager heroManager, HeroAttackType attackType, ISimpleBoostsBag boosts, IInventory inventory, IGameDataStorage gd, int monsterKindId, int monsterLevel, LocalTicks currentTicks)
        {
            var oneHitCost = BoostBagEx.GetHeroEnergyCost(boosts, gd, monsterKindId, monsterLevel);
            // Integer division rounds down, so 25 energy at a cost of 10 allows 2 hits.
            var maxHits = (long)inventory.Get(ItemIds.Energy.Str, currentTicks) / oneHitCost;

            switch (attackType)
            {
                case HeroAttackType.UsualAttack:

                    // A usual attack is capped at one hit even when more are affordable.
                    return maxHits >= MinAmountOfUsualAttacks ? MinAmountOfUsualAttacks : 0;

                case HeroAttackType.SerialAttack:

                    // A serial attack needs at least two affordable hits and then allows all of
                    // them: 1 gives 0, 5 gives 5.
                    return maxHits >= MinAmountOfSerialAttacks ? maxHits : 0;
            }

            // Any other attack type allows no hits.
            return 0;
        }
    }
}
