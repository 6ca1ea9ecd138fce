/*
 * Tutorial step that guides the player through building the act's target buildings. It keeps the
 * kingdom button inactive until the act is claimed and activates the act's building places. It
 * listens for built city cells to highlight the next target place. On each UI action it clears the
 * arrow and popup, then re-shows guidance for the city view, the construction tab or the general
 * info tab.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial.CampaignTutorial;
using MelteLio.StrategyX.Common.Api;
using System.Linq;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial {
    public class CampaignTutorialAct_09: CampaignTutorialStep {

        bool _placesIsInited;

        /// <summary>
        /// `_act` is assigned first because `TryLockKingdomButton` and `CheckProgress` read it; the
        /// cell listener is bound to the lifetime passed in.
        /// </summary>
        public CampaignTutorialAct_09(CampaignActState act, Lifetime lifetime) : base(lifetime) {
            _act = act;
            TryLockKingdomButton();
            CheckProgress();
            city.ActivatePlaces(_act.Descriptor.BuildingPlaces);
            State.City.ListenCityCellChange(lifetime, (cellId, cell) => {
                // Only cells whose building has reached level 1 or more move the guidance on.
                if (cell.Building.Level > 0) {
                    HighLightNextPlace();
                    ProcessCity();
                }
            });
        }

        void TryLockKingdomButton() {
            // A null act or a claimed act leaves the button alone; otherwise it is set inactive
            // again on each call.
            if (_act == null || _act.Status == CampaignItemStatus.CI_Claimed) return;
            State.CityButtonsManager.SetButtonState(ButtonKind.BottomKingdom, CityButtonsManager.CityButtonState.Inactive);
        }

        public override void OnActUpdated(CampaignActState act) {
            _act = act;
            TryLockKingdomButton();
            // Once the step is complete, the building hint popup is no longer needed.
            if (IsComplete)
                popup.Hide();
        }

        public override void OnQuestUpdated(CampaignQuestState quest) {
            base.OnQuestUpdated(quest);
            if (IsComplete)
                popup.Hide();
        }

        public override void OnTutorialAction(object obj) {
            arrow.Hide(false);
            if (obj is CampaignQuestState) {
                var q = (CampaignQuestState)obj;
                // A place is highlighted only when no building of the quest's type exists yet;
                // upgrade quests for existing buildings get no place arrow.
                var buildingsOfType = State.City.GetAllStateBuildingsByType(q.Descriptor.Building.BuildingType);
                if (buildingsOfType.Count == 0) HighLightBuildingPlace(q.Descriptor.Building.BuildingType);
            }
        }

        public override void OnUIAction(UIActionKind kind, object obj) {
            // Arrow and popup are cleared on every UI action and re-shown below only where still
            // needed.
            arrow.Hide(false);
            popup.Hide();
            if (kind == UIActionKind.UIClosed) {
                _currentTab = null;
                ProcessCity();
            }
            else if (kind == UIActionKind.PopupOpened) {
                _currentTab = null;
            }

            // After completion, opened tabs get no guidance; the close and popup handling above
            // still runs.
            if (IsComplete) return;
            if (kind == UIActionKind.TabOpened) {
                _currentTab = obj as Transform;
                if (obj is ConstructionTab) {
                    // Level 1 targets are buildings still to be built from scratch, which are the
                    // ones the construction tab offers.
                    var buildings = GetTargetsBuildBuildings().Where(b => b.Level == 1).Select(b => b.BuildingType).ToList();
                    ProcessConstructionTab(obj as ConstructionTab, buildings);
                }
                if (obj is GeneralInfoTab) {
                    var buildings = GetTargetsBuildBuildings().Where(b => b.Level == 1).Select(b => b.BuildingType).ToList();
                    ProcessGeneralInfoTab(obj as GeneralInfoTab, buildings);
                }
            }
        }

        void ProcessCity() {
            // Runs only on the bare city view. If the construction queue is busy, it points at the
            // free button instead of leaving the player waiting.
            if (UI.Manager.HasActiveController) return;
            if (!IsComplete) {
                popup.ShowSmallLocale("CampaignTut12_Text", PopupPosition.Upper);
                if (!State.City.CheckQueueIsEmpty()) {
                    FindFreeButton();
                }
            }
            else {
                popup.Hide();
            }
        }

        void HighLightNextPlace() {
            var buildings = GetTargetsBuildBuildings();
            // Only the first remaining target is highlighted; the cell listener moves to the next
            // one after each build.
            if (buildings.Count > 0) HighLightBuildingPlace(buildings[0].BuildingType);
        }

        void HighLightBuildingPlace(BuildingType type) {
            var cell = State.City.GetCellforBuilding(type);
            // No free cell for the type means no highlight at all.
            if (cell == null) return;
            var cells = new List<int> {cell.Id};
            // The place is animated and the arrow attached only in the callback, after the place
            // has been activated.
            city.ActivatePlaces(cells, false, () => {
                _placesIsInited = true;
                city.AnimateActivationPlace(cell.Id, false);
                arrow.Show(city.GetPlaceById(cell.Id));
            });
        }

        public override void Finish() {
            // Analytics for act 9 are sent before the base finish, which notifies the manager.
            TutorialManager.SendAnalitics(9);
            base.Finish();
        }
    }
}
