/*
 * Lists which resource building types this standalone general-info tab shows, and sets up one
 * panel per listed type. UpdateItems rebuilds the shared _items list and rebinds. It runs on
 * activation, on every city cell change heard while the tab's Lifetime lasts, and whenever Filter
 * is set. The bound TypeCollection wraps that list for the UI, which passes each entry to
 * SetupBuildings.
 */
using System;
using System.Collections.Generic;
using Binding;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Assets.System.Scripts.Components.GUI.Tabs.CityTab;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
	public class Buildings_GeneralInfoStandaloneTab : GeneralInfoTab
	{
	    [SerializeField] private ScrollRect _navigationScrollRect;

        private int _filterLevel = 0;
        [Bindable]
        private int Filter
        {
            get { return _filterLevel; }
            // Setting the filter always rebuilds the list, even when the value is unchanged.
            set { _filterLevel = value; UpdateItems(); }
        }

        private List<GemDescriptor> _gemDescriptors;
        private List<BuildingType> _items = new List<BuildingType>();

        [Bindable]
        private Collection TypeCollection { get { return new Collection(_items); } }

		protected override void ActivateCore(object data)
		{
            UpdateItems();
			base.ActivateCore(data);

		    Game.State.City.ListenCityCellChange(Lifetime, Update_OnCityCellChanged);
		}

        protected override void OnClose()
        {
            // Vector2.up is the normalized position (0,1), which puts the scroll view back at its
            // top for the next opening.
            _navigationScrollRect.normalizedPosition = Vector2.up;
            base.OnClose();
        }

        protected override void Update_OnCityCellChanged(CityCellId сellID, CityCell cityCell)
        {
            UpdateItems();
            base.Update_OnCityCellChanged(сellID, cityCell);
        }

        #region Setup

        void UpdateItems()
        {

            _items.Clear();
            List<CityCell> cityBildings = Game.State.City.GetAllBuildings();

            List<BuildingType> list = new List<BuildingType>()
            {
                BuildingType.Villa,
                BuildingType.Farm,
                BuildingType.Sawmill,
                BuildingType.Mine,
                BuildingType.Quarry
            };
            
            list.ForEach(type =>
            {
                List<CityCell> found = cityBildings.FindAll (build => build.Building.BuildingType == type);
                List<CityCellId> emptyCells =Game.State.City.GetAllCellsforBuilding(type);
			
                // A type is kept if the city has a building of it or at least one cell returned
                // for building it; e.g. a city with no mine and no cell for a mine drops Mine.
                if(found.Count != 0 || emptyCells.Count !=0 )
                {
                    _items.Add(type);
                }			
            });

            RebindAll();
        }

        public void SetupBuildings(GameObject obj, object data, bool isNew)
        {
            var buildPanel = obj.GetComponent<TypeBuildingsPanel>();
            var dataModel = new BuildingData() { Type = this._buildingType, CellId = this._buildingCellId };

            // data carries the building type as a boxed int; when it is null the panel is not
            // initialized.
            if (data != null)
            {
                buildPanel.Init((BuildingType)(int)data, dataModel);
            }
        }

        #endregion
	}

    public class BuildingData
    {
        public BuildingType Type { get; set; }
        public CityCellId CellId { get; set; }
    }
}
