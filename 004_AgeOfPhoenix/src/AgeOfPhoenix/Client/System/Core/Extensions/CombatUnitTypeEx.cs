using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// Art names of troops: a unit's art is named after the unit (its type name, which is also the unit id quests
    /// name), and the big art adds "Big".
    /// </summary>
    public static class CombatUnitTypeEx
    {
        public static string GetPreviewPath(this CombatUnitType type)
        {
            return type.Name;
        }

        public static string GetBigPreviewPath(this CombatUnitType type)
        {
            return type.Name + "Big";
        }

        /// <summary>
        /// The stored resource name of a unit's art, for a unit id such as "Archer3".
        /// </summary>
        public static string GetUnitIdPreviewPath(this string unitId)
        {
            return unitId.ToUnderscore();
        }
    }
}
