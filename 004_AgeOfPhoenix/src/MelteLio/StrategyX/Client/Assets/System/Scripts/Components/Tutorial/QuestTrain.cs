/*
 * Guides the player to train one combat unit, in the Barracks or, for beast units, the Menagerie.
 * The constructor picks the building type from the unit id's item kind. It points at the
 * highest-level building of that type, or else a free cell for it, and notes whether the unit is
 * already in either training queue. Start closes windows, shows the cell, shows the progress popup
 * if training is running and subscribes both handlers. From the building's info tab the arrow
 * moves to the troops tab, then the unit's item, then the train button. A construction tab, an
 * unexpected tab or another action ends the step.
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
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.City;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class QuestTrain: TutorialStep
    {
        /// <summary>
        /// Compared with each item's tutorial value and with unit names in the training queues.
        /// </summary>
        private string _unitId;
        private CityCellId cell;
        /// <summary>
        /// Menagerie for beasts, Barracks otherwise; an info tab for any other building ends the
        /// step.
        /// </summary>
        private BuildingType buildingTarget;
        private bool _isBeasts;
        private bool _inProgress;
        private bool _tabsOpened;

        public QuestTrain(string unitId, Lifetime lifetime) : base(lifetime)
        {
            _unitId = unitId;
            SetTutorialTarget();
        }

        private void SetTutorialTarget()
        {
            _isBeasts = new ItemId(_unitId).Kind == ItemKind.Beasts;
            buildingTarget = _isBeasts ? BuildingType.Menagerie : BuildingType.Barracks;
            // Prefers an existing building at its highest level; only when none exists does it
            // fall back to a cell where the building can be placed.
            cell = State.City.GetCellIdOfMaxLevelBuilding(buildingTarget) ?? State.City.GetCellforBuilding(buildingTarget);
            _inProgress = State.UserArmy.Training.Any(t => t.CombatUnitType.Name == _unitId);
            // Either queue counts, so a unit found only in BeastTraining still sets the flag.
            _inProgress |=  State.UserArmy.BeastTraining.Any(t => t.CombatUnitType.Name == _unitId);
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
        /// A click on the target cell's place or building keeps the step, other places or buildings
        /// end it, and pressing the train button ends it.
        /// </summary>
        public override void OnTutorialAction(object obj)
        {
            if (obj is PlaceComponent)
            {
                if (((PlaceComponent)obj).PlaceID == cell.Id)
                {
                    return;
                }
                Finish();
            }

            if (obj is BuildingComponent)
            {
                if ((BuildingComponent)obj == Game.CityRoot.GetBuildingComponent(cell.Id))
                {
                    return;
                }
                Finish();
            }

            if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonTrain))
            {
                Finish();
                return;
            }
        }

        /// <summary>
        /// UIClosed ends the step only after a tab opened. A ConstructionTab ends it at once, and
        /// other action kinds or unhandled tab types reach the final Finish.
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
                if(obj is ConstructionTab)
                {
                    Finish();
                    return;
                }
                if (obj is GeneralInfoTab)
                {
                    ProcessGeneralInfoTab(obj as GeneralInfoTab);
                    return;
                }
                
                if (obj is TroopsTab)
                {
                    ProcessTroopsTab(obj as TroopsTab);
                    return;
                }
                
                if (obj is Menagerie_TroopsTab)
                {
                    ProcessTroopsTab(obj as Menagerie_TroopsTab);
                    return;
                }
                
                if (obj is CombatUnitInfo)
                {
                    ProcessCombatUnitInfo(obj as CombatUnitInfo);
                    return;
                }
            }
            Finish();
        }

        /// <summary>
        /// For the target building, the arrow goes to the header of the troops tab that matches the
        /// unit kind; any other building's info tab ends the step.
        /// </summary>
        private void ProcessGeneralInfoTab(GeneralInfoTab tab)
        {
            if (tab.BuildingType == buildingTarget)
            {
                GenericWindow window = tab.transform.parent.GetComponent<GenericWindow>();
                if (_isBeasts)
                {
                    arrow.Show(window.GetTabTransform(typeof(Menagerie_TroopsTab)), null, ArrowDirection.ToUp);
                }
                else
                {
                    arrow.Show(window.GetTabTransform(typeof(TroopsTab)), null, ArrowDirection.ToUp);
                }
                return;
            }
            Finish();
        }

        /// <summary>
        /// Takes AnItemsTab, so TroopsTab and Menagerie_TroopsTab share this path. Inactive items
        /// are included, and a matched item is cast to TroopItem to reach its transform.
        /// </summary>
        private void ProcessTroopsTab(AnItemsTab tab)
        {
            var list = new List<ITutorialValueObject>();
            tab.ItemsContainer.GetComponentsInChildren<ITutorialValueObject>(true, list);
            // The tutorial value is cast to string here; an item of another type would throw. If
            // nothing matches, the step ends.
            var combatUnitItem = list.Find((b)=> (string)b.GetTutorialValue() == _unitId);
            if (combatUnitItem == null)
            {
                Finish();
                return;
            }
            arrow.Show(((TroopItem)combatUnitItem).transform, tab.ItemsContainer.parent, ArrowDirection.ToUp);
        }

        /// <summary>
        /// The info panel's own tutorial value names the unit it shows. A different unit ends the
        /// step, while the matching one gets a downward arrow at the train button.
        /// </summary>
        private void ProcessCombatUnitInfo(CombatUnitInfo tab)
        {
            if ((string)((ITutorialValueObject)tab).GetTutorialValue() != _unitId)
            {
                Finish();
                return;
            }

            utils.TryFindButton(tab.transform, TutorialAnchorKind.ButtonTrain, ArrowDirection.ToDown);
        }

        /// <summary>
        /// Hides the arrow and popup before the base finish, so nothing stays on screen after the
        /// step.
        /// </summary>
        public override void Finish()
        {
            arrow.Hide();
            popup.Hide(null);
            base.Finish();
        }
    }
}
