/*
 * Reads hero level descriptors from Game.Data to give the XP needed for the next level, the XP
 * earned past the current level's TotalXP, the ratio of the two as a progress fraction, and
 * whether the level cap is reached. GetHeroInfo builds a HeroInfo from another player's stats.
 */
using System;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions
{
    public static class HeroInfoEx
    {
        public static ulong GetXpToNextLevel(this HeroInfo heroInfo)
        {
            var lvlInfo = Game.Data.TryGetHeroDescriptorByLevel(heroInfo.Level + 1);
            // When the next level has no descriptor, the returned MaxValue makes the progress
            // ratio come out at about zero.
            if (lvlInfo == null)
                return UInt64.MaxValue;
            return (ulong) lvlInfo.XP;
        }
        
        public static ulong GetXpOnLevel(this HeroInfo heroInfo,ulong currentXp)
        {
            return currentXp - (ulong) Game.Data.GetHeroDescriptorByLevel(heroInfo.Level).TotalXP;
           
        }
        public static float GetXpProgress(this HeroInfo heroInfo, ulong currentXp)
        {
            // Example: a level TotalXP of 1000, a currentXp of 1250 and a next-level XP of 500
            // give 250 / 500 = 0.5.
            return ((float) heroInfo.GetXpOnLevel(currentXp)) / (float) heroInfo.GetXpToNextLevel();
        }

        public static bool IsMaxLevelReached(this HeroInfo heroInfo)
        {
            return heroInfo.Level >= Game.Data.GetHeroMaxLevel();
        }

        /// <summary>
        /// The hero of another player's stats, as far as the stats tell it: name, level and skin.
        /// </summary>
        public static HeroInfo GetHeroInfo(this UserStats userStats)
        {
            return new HeroInfo
            {
                NameInfo = userStats.NameInfo,
                Level = userStats.HeroLevel,
                SkinInfo = userStats.SkinInfo
            };
        }
    }
}
