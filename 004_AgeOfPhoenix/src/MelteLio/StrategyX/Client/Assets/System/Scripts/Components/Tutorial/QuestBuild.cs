/*
 * Guides the player to construct or upgrade one building type to a given level. The constructor
 * picks one city cell to point at. It tries, in turn, an upgrade already running from the level
 * just below, an existing building of that type below the target level, a free cell for the type,
 * and finally a cell holding that type. Start closes open windows, hands the cell to ShowBuilding,
 * shows the progress popup when that upgrade is already running, and subscribes both handlers for
 * the step's lifetime. Clicks elsewhere, a build button, or closing a window after a tab was
 * opened end the step; opened tabs move the arrow toward the matching item or button.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.City;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.City;


namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class QuestBuild : TutorialStep
    {
        /// <summary>
        /// Target type and level; a level above 1 sends the cell search down the upgrade path
        /// first.
        /// </summary>
        private BuildingWithLevel _building;
        /// <summary>
        /// The cell the step points at, chosen once in the constructor and compared against clicked
        /// places and buildings.
        /// </summary>
        private CityCellId cell;
        private bool _isUpgrade;
        /// <summary>
        /// Set by the first opened tab; until then a UIClosed event does not end the step.
        /// </summary>
        private bool _tabsOpened;
        /// <summary>
        /// True when the target building is already upgrading, which makes Start show the progress
        /// popup.
        /// </summary>
        private bool _inProgress;

        public QuestBuild(BuildingWithLevel building, Lifetime lifetime) : base(lifetime)
        {
            _building = building;
            SetBuildingTarget();
        }        

        private void SetBuildingTarget()
        {
            // Only cells in the Upgrading state qualify. For a level 3 target, a building of the
            // same type at level 2 matches and one at level 1 does not. The first match wins and
            // skips every later fallback.
            var cells = State.City.GetAllBuildingWithCells().Where(b => b.Cell.State == BuildingCellState.Upgrading).ToList();
            if (cells.Count > 0)
            {   
                foreach (var pair in cells)
                {                 
                    if (pair.Cell.Building.BuildingType == _building.BuildingType && pair.Cell.Building.Level == _building.Level - 1)
                    {
                        cell = pair.CellId;
                        _inProgress = true;
                        return;
                    }                        
                }
            }

            // For a level 4 target, the first building of that type at level 1, 2 or 3 in
            // enumeration order is chosen; with none, cell becomes null and the next fallbacks
            // run.
            if (_building.Level > 1) //Попытка прожать апгрейд
            {                
                cell = State.City.GetCellIdOfMaxLevelBuilding(_building.BuildingType);
                var validCells = State.City.GetAllBuildingWithCells().Where(b => (b.Cell.Building.BuildingType == _building.BuildingType && b.Cell.Building.Level < _building.Level)).ToList();
                if (validCells.Count == 0)
                {
                    cell = null;
                }
                else
                {
                    cell = validCells[0].CellId;
                }
                _isUpgrade = cell != null;
            }

            // Reached for level 1 targets and for upgrades with no lower building; _isUpgrade is
            // reset because the cell is a build site.
            if (cell == null) //Попытка прожать иконку постройки зданий на ячейках помеченных зеленным кружком                
            {                
                cell = State.City.GetCellforBuilding(_building.BuildingType);
                _isUpgrade = false;
            }

            // Last resort when no free cell exists: a cell already holding that type, treated as
            // an upgrade.
            if (cell == null) //Нет пустых ячеек в этом случае промаркируем окно апгрейда доступным
            {
                cell = State.City.GetCellId(_building.BuildingType);
                _isUpgrade = true;
            }                 
        }

        public override void Start()
        {
            UI.Manager.CloseAll();          
            utils.ShowBuilding(cell);

            if (_inProgress)
            {
                ShowProgressPopup();
            }

            UI.Manager.SubscribeOnTutorialAction(Lifetime, OnTutorialAction);
            UI.Manager.SubscribeOnUIAction(Lifetime, OnUIAction);
        }

        /// <summary>
        /// An action can pass more than one check. A click on the target cell's place or building
        /// returns without ending; any other place or building ends the step, and either build
        /// button ends it too.
        /// </summary>
        public override void OnTutorialAction(object obj)
        {
            if(obj is PlaceComponent)
            {
                if (((PlaceComponent)obj).PlaceID == cell.Id)
                {
                    return;
                }
                Finish();
            }

            if(obj is BuildingComponent)
            {
                if ((BuildingComponent)obj == Game.CityRoot.GetBuildingComponent(cell.Id))
                {
                    return;
                }
                Finish();
            }

            if((utils.IsAnchor(obj, TutorialAnchorKind.ButtonBuild) || utils.IsAnchor(obj, TutorialAnchorKind.ButtonBuildForGold)))
            {
                Finish();
                return;
            }            
        }

        /// <summary>
        /// Closing a window ends the step only after some tab has opened. Other action kinds are
        /// ignored, and a tab of an unhandled type only hides the arrow.
        /// </summary>
        public override void OnUIAction(UIActionKind kind, object obj)
        {
            if (kind == UIActionKind.UIClosed)
            {
                if (_tabsOpened)
                {
                    Finish();
                }
                return;
            }           

            if (kind == UIActionKind.TabOpened)
            {
                _tabsOpened = true;
                arrow.Hide();
                if (obj is ConstructionTab)
                {
                    ProcessConstructionTab(obj as ConstructionTab);
                    return;
                }
                if (obj is GeneralInfoTab)
                {
                    ProcessGeneralInfoTab(obj as GeneralInfoTab);
                    return;
                }
            }
        }

        private void ProcessConstructionTab(ConstructionTab tab)
        {
            var list = new List<BuildTabItem>();
            // The true argument also collects inactive items, so items not currently shown in the
            // list are matched as well.
            tab.ItemsContainer.GetComponentsInChildren<BuildTabItem>(true, list);
            // Items are matched by casting both values to int; if no item matches, no arrow is
            // shown.
            var buildTabItem = list.Find(b => (int)b.GetTutorialValue() == (int)_building.BuildingType);
            if (buildTabItem == null)
            {
                return;
            }
            arrow.Show(buildTabItem.transform, tab.ItemsContainer.parent, ArrowDirection.ToUp);
        }

        /// <summary>
        /// Tabs for another building type leave the step untouched. A running upgrade shows the
        /// progress popup; otherwise the step ends when no build button is found in the tab.
        /// </summary>
        private void ProcessGeneralInfoTab(GeneralInfoTab tab)
        {
            if (tab.BuildingType != _building.BuildingType)
            {
                return;
            }

            if (tab.ContentType == ContentType.Upgrade && tab.WindowState == WindowState.Upgrading)
            {
                ShowProgressPopup();
                return;
            }

            if (!utils.TryFindButton(tab.transform, null, TutorialAnchorKind.ButtonBuild))
            {
                Finish();
            }
          
        }

        /// <summary>
        /// Hides the arrow and popup before the base finish, so no guide element stays on screen
        /// after the step ends.
        /// </summary>
        public override void Finish()
        {
            arrow.Hide();
            popup.Hide(null);
            base.Finish();
        }
    }
}
