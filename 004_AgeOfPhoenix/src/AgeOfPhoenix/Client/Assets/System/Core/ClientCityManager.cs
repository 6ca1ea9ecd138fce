/*
 * Keeps the client's copy of the city grid (the Cells array from CityManager) and tells
 * subscribers when a cell changes. SetState loads a full snapshot and SetCell applies one change.
 * Both go through FireUpdate, which adjusts the cell for Destroyed or Cancelled and then fires the
 * change signal. The other methods scan Cells in index order, either matching cell contents or
 * asking CanBuildThere with Game.Data whether a building type may go at an index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class ClientCityManager : CityManager
    {
        /// <summary>
        /// Change signal fired by FireUpdate with the cell's id and cell, created on the lifetime
        /// given to the constructor.
        /// </summary>
        private readonly Signal<CityCellId, CityCell> _listeners;

        public ClientCityManager(Lifetime lifetime)
        {
            _listeners = new Signal<CityCellId, CityCell>(lifetime);
        }

        public void ListenCityCellChange(Lifetime lifetime, Action<CityCellId, CityCell> action)
        {
            _listeners.Subscribe(lifetime, action);
        }

        /// <summary>
        /// The cell is stored before firing, so a handler reading Cells sees it; for Destroyed or
        /// Cancelled, FireUpdate then rewrites its state.
        /// </summary>
        public void SetCell(CityCellId cellId, CityCell cell, BuildAction action)
        {
            Cells[cellId.Id] = cell;
            FireUpdate(cellId, cell, action);
        }

        public void SetState(CityBuildings buildings)
        {
            // Every cell is reset to EmptyCell first, so cells absent from the list end up empty.
            for (int i = 0; i < Cells.Length; i++)
            {
                Cells[i] = new CityCell() {State = BuildingCellState.EmptyCell};
            }

            foreach (var bInfo in buildings.Buildings)
            {
                Cells[bInfo.CellId.Id] = bInfo.Cell;
            }

            // Notifies in a second pass, so during each Init notification every building from the
            // snapshot is already stored; if an index repeats, the later entry stays but both
            // fire.
            foreach (var bInfo in buildings.Buildings)
            {
                FireUpdate(bInfo.CellId, bInfo.Cell, BuildAction.Init);

            }
        }

        public CityCell GetCellWithTimer(TimerId timerId)
        {
            return Cells.FirstOrDefault(c => timerId.Equals(c.TimerId));
        }

        public CityCellId GetCellId(CityCell cityCell)
        {
            // Returns the index of the first cell equal to the argument under ==, or null when
            // none matches.
            for (int i = 0; i < Cells.Length; i++)
            {
                if (Cells[i] == cityCell)
                {
                    return new CityCellId(i);
                }
            }

            return null;
        }
        public CityCellId GetCellId(BuildingType buildingType)
        {
            for (int i = 0; i < Cells.Length; i++)
            {
                var cell = Cells[i];
                if (cell.Building != null && cell.Building.BuildingType == buildingType)
                {
                    // Only Normal or Upgrading cells count; a cell holding the building in another
                    // state is skipped.
                    if (cell.State == BuildingCellState.Normal || cell.State == BuildingCellState.Upgrading)
                    {
                        return new CityCellId(i);
                    }
                }
            }

            return null;
        }

        public CityCellId GetCellforBuilding(BuildingType buildingType)
        {
            // An index qualifies when CanBuildThere reports ErrorMessageId.Empty, meaning no
            // error; the lowest such index is returned, or null if none.
            for (int i = 0; i < Cells.Length; i++)
            {
                var cityCellId = new CityCellId() { Id = i };
                if (CanBuildThere(Game.Data, cityCellId, buildingType) != ErrorMessageId.Empty)
                {
                    continue;
                }

                return cityCellId;
            }

            return null;
        }

        public List<CityCellId> GetAllCellsforBuilding(BuildingType buildingType)
        {
            var cells = new List<CityCellId>();

            // Same test as GetCellforBuilding, but every qualifying index is collected in
            // ascending order; the list is empty when none qualifies.
            for (int i = 0; i < Cells.Length; i++)
            {
                var cityCellId = new CityCellId() { Id = i };
                if (CanBuildThere(Game.Data, cityCellId, buildingType) != ErrorMessageId.Empty)
                {
                    continue;
                }

                cells.Add(cityCellId);
            }

            return cells;
        }
        
        public CityCellId GetCellforBuildingTutorial(BuildingType buildingType, List<int> availablePlaces)
        {
            // Only the listed indices are tried, in list order, so the first allowed one in the
            // list wins even if a lower index also fits; an empty list gives null.
            foreach (var place in availablePlaces)
            {
                var cityCellId = new CityCellId() { Id = place };
                if (CanBuildThere(Game.Data, cityCellId, buildingType) != ErrorMessageId.Empty)
                {
                    continue;
                }

                return cityCellId;
            }

            return null;
        }

        /// <summary>
        /// Example: for a type at level 3, Normal cells of that type at levels 2, 3 and 5 give 2;
        /// null entries are skipped.
        /// </summary>
        public int GetBuildinsCountWithLevel(BuildingWithLevel buildingWithLevel)
        {
            // Counts Normal cells whose building has this type at the given level or higher.
            return Cells.Where(b => b != null && b.State == BuildingCellState.Normal && b.Building.BuildingType == buildingWithLevel.BuildingType && b.Building.Level >= buildingWithLevel.Level).ToList().Count;
        }

        private void FireUpdate(CityCellId cellId, CityCell cell, BuildAction action)
        {
            // Only Destroyed and Cancelled change the cell; any other action reaches listeners
            // with the cell as given.
            switch (action)
            {
                case BuildAction.Destroyed:
                    cell.State = BuildingCellState.EmptyCell;
                    cell.Building = null;
                    break;
                case BuildAction.Cancelled:
                    // On Cancelled a level 0 building leaves the cell EmptyCell and any higher level
                    // makes it Normal; this reads Building, so it must not be null.
                    cell.State = cell.Building.Level == 0 ? BuildingCellState.EmptyCell : BuildingCellState.Normal;
                    break;
            }

            _listeners.Fire(cellId, cell);
        }

        public List<CityCell> GetEmptyCityCells()
        {
            return Cells.Where(cell => cell.State == BuildingCellState.EmptyCell).ToList();
        }
    }
}
