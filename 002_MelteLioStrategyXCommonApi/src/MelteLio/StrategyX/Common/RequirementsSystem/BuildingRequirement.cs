/*
 * Holds a required building type and level, fixed at construction. Visit sends it to the visitor's
 * building check without currentTicks, and ToString formats both fields for display.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.RequirementsSystem;

namespace MelteLio.StrategyX.Common.RequirementsSystem
{
    /// <summary>
    /// Request building kind and min level
    /// </summary>
    public class BuildingRequirement : IRequirement, IRequiredForGold
    {
        public BuildingType BuildingType { get; }
        public int Level { get; }

        /// <summary>
        /// Level is stored as given, with no range check, so the visitor that evaluates the
        /// requirement decides how zero or negative values behave.
        /// </summary>
        public BuildingRequirement(BuildingType buildingType, int level)
        {
            BuildingType = buildingType;
            Level = level;
        }

        public override string ToString()
        {
            return String.Format("BuildingType: {0}, Level: {1}", BuildingType, Level);
        }

        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitBuildingRequirement(this);
        }
    }
}
