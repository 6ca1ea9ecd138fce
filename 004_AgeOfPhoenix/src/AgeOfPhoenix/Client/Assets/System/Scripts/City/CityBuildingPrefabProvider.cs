using AgeOfPhoenix.Client.System.Scripts;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.City
{
    /// <summary>
    /// Names the prefab of a city building's view. A building changes its look in the same steps
    /// as its icon, so levels that share an icon share a prefab.
    /// </summary>
    public class CityBuildingPrefabProvider
    {
        public string GetPrefabPath(BuildingType buildingType, int level)
        {
            // For example, a level 7 Barracks uses "Prefabs/City/Barracks_2".
            return "Prefabs/City/" + buildingType + "_" + IconPreloader.MagicCitadelLevelToIconNumFormula(level);
        }
    }
}
