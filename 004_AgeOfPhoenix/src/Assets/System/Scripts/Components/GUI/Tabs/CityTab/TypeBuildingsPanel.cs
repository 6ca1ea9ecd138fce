/*
 * Shows one building type in the city tab: its localized name, its sprite and a bound collection
 * of cell ids covering every city building of that type plus one empty cell, if the city offers
 * one. Init must run first. It reads the global city state into the fields and then rebinds.
 * SetupBuilding receives an object and a data value, turns a CityCellId into BuildingData for a
 * CityCellTypeBuilding, and passes the active cell along.
 */
using System;
using System.Collections.Generic;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;


namespace Assets.System.Scripts.Components.GUI.Tabs.CityTab
{

    public class TypeBuildingsPanel : APropertyBindableBehaviour
    {
        [Bindable]
        AsyncSprite Image { get; set; }

        [Bindable]
        Binding.Collection BuildingCollection
        {
            // Rebuilt on every read, with occupied cells first and the empty cell last; when both
            // are absent it returns Binding.Collection.Default.
            get
            {
                var list = new List<CityCellId>();
                foreach (var buildingWithCell in _buildingList)
                {
                    list.Add(buildingWithCell.CellId);
                }
                if (_emptyCell != null)
                {
                    list.Add(_emptyCell);
                }

                return list.Count == 0
                    ? Binding.Collection.Default
                    : new Binding.Collection(list, null);
            }
        }

        [Bindable]
        string TypeName
        {
            get { return _buildingType.GetLocalizedName(); }
        }

        BuildingType _buildingType;
        CityCellId _emptyCell;
        BuildingData _activeCell;
        List<BuildingWithCell> _buildingList = new List<BuildingWithCell>();

        public void Init(BuildingType type, BuildingData activeCell)
        {
            _activeCell = activeCell;
            _buildingType = type;
            _buildingList =
                State.City.GetAllBuildingWithCells().FindAll(building => building.Cell.Building.BuildingType == type);
            // The result may be null, and then the collection leaves it out.
            _emptyCell = State.City.GetCellforBuilding(type);

            Image = _buildingType.GetBuildingSprite();

            // Runs after every field is set, so the bindings read the final values.
            MakeBindReadyAndRebindAll();
        }

        public void SetupBuilding(GameObject obj, object data, bool isNew)
        {
            var cell = data as CityCellId;
            var cityComponent = obj.GetComponent<CityCellTypeBuilding>();
            // Data that is not a CityCellId, or an object without the component, is skipped
            // without error.
            if (cell != null && cityComponent != null)
            {
                var cellData = new BuildingData
                {
                    CellId = cell,
                    Type = _buildingType
                };

                cityComponent.Init(cellData, _activeCell);
            }
        }
    }
}
