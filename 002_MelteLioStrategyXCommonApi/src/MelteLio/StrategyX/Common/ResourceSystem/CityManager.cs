/*
 * Holds a fixed array of city cells, each starting empty, and answers queries about which
 * buildings stand in them and whether a building may be placed or cancelled at a given cell. Most
 * queries count a cell only while it is Normal or Upgrading, so a building under upgrade still
 * counts at its current level. CanBuildThere is the central placement check:
 * SuggestCellforBuilding scans the cells through it, and it relies on CheckCellAvailable and
 * GetAllStateBuildingsByType. Subclasses reach the cells through the protected Cells property.
 */
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Descriptors;
using MelteLio.StrategyX.Common.GD;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
    public abstract class CityManager : ICityManager
    {
        /// <summary>
        /// Shared single-zero sequence used as the floor in GetEffectiveLevelOfBuilding.
        /// </summary>
        private static readonly int[] OneElementZeroArray = new int[1];

        protected CityCell[] Cells { get; } = new CityCell[CityDescriptor.CellsCount];

        public CityManager()
        {
            for (int i = 0; i < CityDescriptor.CellsCount; i++)
            {
                // Every slot gets a cell object in the EmptyCell state, so queries that read
                // cell.State find an object at each index.
                Cells[i] = new CityCell{State = BuildingCellState.EmptyCell};
            }
        }

        public bool BuildingOfLevelConstructed(BuildingWithLevel building)
        {
            // True when any Normal or Upgrading cell holds the type at the requested level or
            // higher; for example, a level 3 building satisfies a request for level 2.
            return Cells.
                Where(cell => cell.Building != null && cell.Building.BuildingType == building.BuildingType
                    && (cell.State == BuildingCellState.Upgrading ||
                        cell.State == BuildingCellState.Normal)).
                Any(cell => cell.Building.Level >= building.Level);
        }

        public bool BuildingContstructed(BuildingType buildingType)
        {
            // Unlike the other queries, this one ignores cell state and checks only for a building
            // of the type at level 1 or above.
            return Cells.Any(cell => cell.Building != null && cell.Building.BuildingType == buildingType &&
                (cell.Building.Level >= 1));
        }

        public List<BuildingWithLevel> GetAllStateBuildingsByType(BuildingType buildingType)
        {
            return Cells.
                   Where(cityCell => cityCell.Building != null && cityCell.Building.BuildingType == buildingType && (cityCell.State == BuildingCellState.Upgrading || cityCell.State == BuildingCellState.Normal)).
                   Select(cityCell => cityCell.Building).
                   ToList();
        }

        public BuildingWithLevel GetMaxLevelBuildingByType(BuildingType buildingType)
        {
            BuildingWithLevel res = null;
            foreach (var cell in Cells)
            {
                if (cell.Building != null && cell.Building.BuildingType == buildingType &&
                    (cell.State == BuildingCellState.Upgrading ||
                     cell.State == BuildingCellState.Normal))
                {
                    // Strict greater-than keeps the first cell found among equal levels; null is
                    // returned when no active cell holds the type.
                    if (res == null || cell.Building.Level > res.Level)
                        res = cell.Building;
                }
            }

            return res;
        }

        public List<BuildingWithLevel> GetConstructedBuildingsByType(BuildingType buildingType)
        {
            // Same filter as GetAllStateBuildingsByType, except that level 0 buildings are left
            // out.
            return Cells.
                Where(cityCell => cityCell.Building != null && cityCell.Building.BuildingType == buildingType && cityCell.Building.Level != 0 &&
                    (cityCell.State == BuildingCellState.Upgrading || cityCell.State == BuildingCellState.Normal)).
                Select(cityCell => cityCell.Building).
                ToList();
        }

        public int GetEffectiveLevelOfBuilding(BuildingType buildingType)
        {
            var fromBuildings = Cells.
                Where(cityCell => cityCell.Building != null && cityCell.Building.BuildingType == buildingType &&
                (cityCell.State == BuildingCellState.Upgrading || cityCell.State == BuildingCellState.Normal)).
                Select(cityCell => cityCell.Building.Level);
            // Concat with the zero element keeps Max from throwing when nothing matches: no such
            // building gives 0, while levels 2 and 5 give 5.
            return fromBuildings.Concat(OneElementZeroArray).Max();
        }

        public List<CityCell> GetAllBuildings()
        {
            return Cells
                .Where(cityCell => cityCell.Building != null
                    && (cityCell.State == BuildingCellState.Upgrading || cityCell.State == BuildingCellState.Normal)).ToList();
        }

        public List<BuildingWithCell> GetAllBuildingWithCells()
        {
            List<BuildingWithCell> res = new List<BuildingWithCell>();
            for (int i = 0; i < Cells.Length; i++)
            {
                var cell = Cells[i];
                // Filters on state only; CellId is the array index, so it matches what GetCell
                // takes.
                if (cell.State == BuildingCellState.Normal || cell.State == BuildingCellState.Upgrading)
                {
                    res.Add(new BuildingWithCell{Cell = cell, CellId = new CityCellId{Id = i}});
                }
            }
            return res;
        }

        public bool CheckCellAvailable(CityCellId cellId)
        {
            // The id is not range-checked here; CanBuildThere checks the range before calling
            // this. A cell counts as free with no building or with an EmptyBuilding placeholder.
            var buildingType = Cells[cellId.Id].Building;
            return buildingType == null || buildingType.BuildingType == BuildingType.EmptyBuilding;
        }

        public bool CheckCellIsBuilding(CityCellId cellId)
        {
            var building = Cells[cellId.Id];
            return building != null && building.State == BuildingCellState.Upgrading;
        }

        public CityCell GetCell(CityCellId cellId)
        {
            return Cells[cellId.Id];
        }

        public bool CheckQueueIsEmpty()
        {
            // True when no cell is Upgrading or Deconstructing.
            return Cells.All(cityCell =>
                cityCell == null || (cityCell.State != BuildingCellState.Upgrading && cityCell.State != BuildingCellState.Deconstructing));
        }

        public CityCellId GetCellIdOfMaxLevelBuilding(BuildingType buildingType)
        {
            // Starting at -1 lets a level 0 building still be picked; idx stays -1, and null is
            // returned, only when no active cell holds the type.
            int maxLvl = -1;
            int idx = -1;

            for (int i = 0; i < Cells.Length; i++)
            {
                var cell = Cells[i];
                if (cell.Building != null && cell.Building.BuildingType == buildingType && (cell.State == BuildingCellState.Upgrading || cell.State == BuildingCellState.Normal))
                {
                    if (cell.Building.Level > maxLvl)
                    {
                        maxLvl = cell.Building.Level;
                        idx = i;
                    }
                }
            }

            return idx < 0 ? null : new CityCellId {Id = idx};
        }

        public CityCellId SuggestCellforBuilding(IGameDataStorage data, BuildingType buildingType)
        {
            // Returns the lowest-index cell that passes CanBuildThere, or null when no cell does.
            for (int cellId = 0; cellId < Cells.Length; cellId++)
            {
                var cid = new CityCellId{Id = cellId};
                if (CanBuildThere(data, cid, buildingType) == ErrorMessageId.Empty)
                {
                    return cid;
                }
            }
            return null;
        }

        public ErrorMessageId CanBuildThere(IGameDataStorage data, CityCellId cellId, BuildingType building)
        {
            // The range check comes first so the later Cells lookups cannot index out of bounds.
            if (cellId.Id >= Cells.Length || cellId.Id < 0)
                return ErrorMessageId.InvalidCellId;

            if (building == BuildingType.EmptyBuilding)
                return ErrorMessageId.InvalidRequest;

            BuildingSlotKind slotKind = data.GetSlotKind(building);
            // Indexes below InsideCells are inside the citadel and the rest are outside;
            // inside-only and outside-only kinds are held to their side.
            if (slotKind == BuildingSlotKind.InsideCitadel && cellId.Id >= CityDescriptor.InsideCells)
            {
                return ErrorMessageId.InvalidCellId;
            }
            if (slotKind == BuildingSlotKind.OusideCitadel && cellId.Id < CityDescriptor.InsideCells)
            {
                return ErrorMessageId.InvalidCellId;
            }

            // A unique kind may exist only once among Normal or Upgrading cells, and only on a
            // cell that has a preset.
            if (slotKind == BuildingSlotKind.UniqueSlot && GetAllStateBuildingsByType(building).Count > 0)
            {
                return ErrorMessageId.CannotBuildHere;
            }

            if (slotKind == BuildingSlotKind.UniqueSlot
                && !CityDescriptor.CellsPresets.ContainsKey(cellId))
            {
                return ErrorMessageId.CannotBuildHere;
            }

            if (!CheckCellAvailable(cellId))
                return ErrorMessageId.CannotBuildHere;

            BuildingType buildingPresetType;
            // A preset cell accepts only its preset type; cells without a preset accept any type
            // that passed the checks above.
            if (CityDescriptor.CellsPresets.TryGetValue(cellId, out buildingPresetType) && buildingPresetType != building)
                return ErrorMessageId.CannotBuildHere;
            
            return ErrorMessageId.Empty;
        }

        public ErrorMessageId CanCancel(IGameDataStorage data, CityCellId cellId)
        {
            if (cellId.Id >= Cells.Length || cellId.Id < 0)
                return ErrorMessageId.InvalidCellId;

            // Only a cell in the Upgrading state can be cancelled.
            if (!CheckCellIsBuilding(cellId))
                return ErrorMessageId.CannotCancel;

            return ErrorMessageId.Empty;
        }

        /// <summary>
        /// Sums ResourceCapacity per building type over active buildings above level 0. For
        /// example, two buildings of one type at levels 2 and 3 give the level 2 descriptor
        /// capacity plus the level 3 one. A type gets a key only when at least one built instance
        /// exists.
        /// </summary>
        public Dictionary<BuildingType, ulong> GetCapacitiesOfCities(IGameDataStorage gd)
        {
            Dictionary<BuildingType, ulong> resCapacities = new Dictionary<BuildingType, ulong>();
            foreach (var cityCell in GetAllBuildings())
            {
                var bt = cityCell.Building.BuildingType;
                var level = cityCell.Building.Level;
                if (level == 0)
                    continue; // we are concerting only buildings that built

                if (!resCapacities.ContainsKey(bt))
                    resCapacities.Add(bt, 0);

                resCapacities[bt] += gd.GetDescriptorForBuilding(bt, level).ResourceCapacity;
            }
            return resCapacities;
        }
    }
}
