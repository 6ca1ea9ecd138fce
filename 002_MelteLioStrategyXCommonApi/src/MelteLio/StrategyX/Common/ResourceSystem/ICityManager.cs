/*
 * Queries a city's buildings of one BuildingType in three ways: those that are constructed, those
 * in any state, and one effective level per type.
 */
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface ICityManager
	{
		List<BuildingWithLevel> GetConstructedBuildingsByType(BuildingType buildingType);
		List<BuildingWithLevel> GetAllStateBuildingsByType(BuildingType buildingType);
		int GetEffectiveLevelOfBuilding(BuildingType buildingType);
	}
}
