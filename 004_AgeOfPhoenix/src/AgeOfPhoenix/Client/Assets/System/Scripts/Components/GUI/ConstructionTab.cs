/*
 * Lists the buildings that can be built on a city place and opens the construction view for the
 * one picked. ActivateCore acts only when its data is a PlaceComponent. A place fixed to one
 * building lists just that building. Otherwise it lists every descriptor whose slot value matches
 * the place type plus one, minus the temple once the city has one. Each entry is spawned from
 * _itemPrefab into the items container. A click on an entry opens that building's own construction
 * tab.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Binding;
using I2.Loc;
using Object = UnityEngine.Object;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class ConstructionTab : AnItemsTab
    {
        [SerializeField] private BuildTabItem _itemPrefab;

        public void Open(PlaceComponent sender)
        {
            OpenWindow(sender);
        }

        protected override void ActivateCore(object data)
        {
            // Any other data, null included, leaves the current list as it was.
            if (data is PlaceComponent)
            {
                var sender = (PlaceComponent)data;
                var buildingDescriptors = Game.Data.GetAllBuildingDescriptors();
                var listToShow = new List<BuildingType>();

                if (sender.ExactBuilding != BuildingType.EmptyBuilding)
                {
                    listToShow.Add(sender.ExactBuilding);
                }
                else
                {
                    // Slot and place type are compared as integers offset by one: a place type
                    // numbered 2 matches descriptors with slot 3. The two enums' numeric orders
                    // must stay aligned.
                    var list = buildingDescriptors.FindAll(d => (int)d.Slot == (int)sender.PlaceType + 1);
                    list.ForEach(i => listToShow.Add(i.BuildingType));

                    // remove temple
                    if (Game.CityRoot.IsBuildingAlreadyExist(BuildingType.Temple))
                    {
                        listToShow.Remove(BuildingType.Temple);
                    }
                }

                // Clearing first stops entries from an earlier activation from piling up in the
                // container.
                ClearContainer(_itemsContainer);
                FillItems(_itemsContainer, _itemPrefab, listToShow, OnItemFilled);
            }
        }

        /// <summary>
        /// Per-entry callback for FillItems: it binds the building and routes the entry's click to
        /// ShowBuildingInfo.
        /// </summary>
        private void OnItemFilled(BuildTabItem item, BuildingType building)
        {
            item.Initialize(building);
            item.onButtonclick = selectedBuilding =>
            {
                ShowBuildingInfo(selectedBuilding);
            };
            item.gameObject.SetActive(true);
        }

        private void ShowBuildingInfo(BuildingType building)
        {
            Game.UI.GetTabForConstruction(building).OpenForConstruction(building);
        }

    }
}
