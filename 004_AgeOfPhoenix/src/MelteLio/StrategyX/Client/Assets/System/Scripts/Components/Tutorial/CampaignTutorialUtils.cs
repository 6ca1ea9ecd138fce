/*
 * Static helpers for the campaign tutorial that read campaign and city state. They create the step
 * object for an act id and collect the building places the campaign has opened so far. They also
 * find cells to build on or upgrade, test whether a pointer ray hits a given object, look up a
 * running upgrade timer, and move the tutorial city camera to the building an act or quest is
 * about.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.EventSystems;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class CampaignTutorialUtils
    {
        public static CampaignTutorialStep GetActStep(CampaignActState act, Lifetime lifetime)
        {
            // Only act ids "1" to "9" have steps. Any other id returns null, which callers must
            // handle.
            switch (act.ActId.Id)
            {
                case "1":
                    return new CampaignTutorialAct_01(act, lifetime);
                case "2":
                    return new CampaignTutorialAct_02(act, lifetime);
                case "3":
                    return new CampaignTutorialAct_03(act, lifetime);
                case "4":
                    return new CampaignTutorialAct_04(act, lifetime);
                case "5":
                    return new CampaignTutorialAct_05(act, lifetime);
                case "6":
                    return new CampaignTutorialAct_06(act, lifetime);
                case "7":
                    return new CampaignTutorialAct_07(act, lifetime);
                case "8":
                    return new CampaignTutorialAct_08(act, lifetime);
                case "9":
                    return new CampaignTutorialAct_09(act, lifetime);
            }

            return null;

        }


        public static List<int> GetVisiblePlacesInCity()
        {
            // Collects places from the claimed acts of claimed chapters, the claimed acts of the
            // current chapter and its current act. Each act brings all its active quests, whatever
            // their status.
            var buildings = new List<int>();

            var state = Game.State.CampaignManager.State;
            foreach (var ch in state.ClaimedChapters)
            {
                foreach (var act in ch.ClaimedActs)
                {
                    buildings.AddRange(act.Descriptor.BuildingPlaces);
                    foreach (var quest in act.ActiveQuests)
                    {
                        buildings.AddRange(quest.Descriptor.BuildingPlaces);
                    }
                }
            }

            // CurrentChapter may be unset, e.g. before the first chapter or after all are claimed.
            if (state.CurrentChapter != null)
            foreach (var act in state.CurrentChapter.ClaimedActs)
            {
                buildings.AddRange(act.Descriptor.BuildingPlaces);
                foreach (var quest in act.ActiveQuests)
                {
                    buildings.AddRange(quest.Descriptor.BuildingPlaces);
                }
            }

            // The current act is added only when both the chapter and the act are set.
            if (state.CurrentChapter != null && state.CurrentChapter.CurrentAct != null)
            {
                buildings.AddRange(state.CurrentChapter.CurrentAct.Descriptor.BuildingPlaces);
                foreach (var quest in state.CurrentChapter.CurrentAct.ActiveQuests)
                {
                    buildings.AddRange(quest.Descriptor.BuildingPlaces);
                }
              
            }


            // Distinct drops places named by more than one act or quest.
            return buildings.Distinct().ToList();

           
        }

        public static List<ButtonKind> GetEnabledButtons()
        {

            var buildings = new List<int>();

            var state = Game.State.CampaignManager.State;
            // Unlike GetVisiblePlacesInCity, only claimed chapters count here.
            foreach (var ch in state.ClaimedChapters)
            {
                foreach (var act in ch.ClaimedActs)
                {
                    buildings.AddRange(act.Descriptor.BuildingPlaces);
                    foreach (var quest in act.ActiveQuests)
                    {
                        buildings.AddRange(quest.Descriptor.BuildingPlaces);
                    }
                }
            }

            buildings = buildings.Distinct().ToList();
            var buttons = new List<ButtonKind>();
            // Each place number is cast straight to ButtonKind, so place 5 becomes (ButtonKind)5.
            buildings.ForEach(b => { buttons.Add((ButtonKind) b); });


            return buttons;
        }

        public static int GetPlaceForBuilding(BuildingType building)
        {
            var tutorialController = Game.TutorialManager.TutorialCityController;
            // The search is limited to the places the tutorial city controller allows. No cell
            // gives -1.
            var cell = Game.State.City.GetCellforBuildingTutorial(building, tutorialController.AvailablePlaces);
            if (cell != null) return cell.Id;
            return -1;
        }

        /// <summary>
        /// First Normal cell whose building is of the given type and below the target level; -1 if
        /// there is none.
        /// </summary>
        public static int GetPlaceForUpgardeBuilding(BuildingWithLevel building)
        {
            var all = Game.State.City.GetAllBuildingWithCells()
                .Where(b =>
                {
                    return b.Cell.State == BuildingCellState.Normal
                           && b.Cell.Building.BuildingType == building.BuildingType
                           && b.Cell.Building.Level < building.Level;
                });

            // The Where query runs twice: once to count and once to take the first match, in the
            // order GetAllBuildingWithCells returns.
            if (all.Count() == 0) return -1;
            else
            {
                return all.ToList()[0].CellId.Id;
            }
        }

        public static bool CheckRaycast(Camera camera, PointerEventData eventData, GameObject target)
        {
            // RaycastAll returns every hit along the ray, so the target counts even when another
            // collider lies in front of it. Only a collider on the target object itself matches,
            // not one on a child.
            Ray ray = camera.ScreenPointToRay(eventData.position);
            foreach (RaycastHit hit in Physics.RaycastAll(ray))
            {
                if (hit.collider.gameObject == target)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool BuildingInUpgradeMode(BuildingWithLevel building, List<int> places, ref TimerInfo buildTimer)
        {
            // Only Upgrading cells of that type that are still below the target level count.
            var buildings = Game.State.City.GetAllBuildings().Where(b =>
                b.Building.BuildingType == building.BuildingType && b.Building.Level < building.Level &&
                b.State == BuildingCellState.Upgrading);
            // Reset first so a false result always leaves buildTimer null.
            buildTimer = null;
            foreach (var cell in buildings)
            {
                var id = Game.State.City.GetCellId(cell);
                if (cell.TimerId != null)
                {
                    // Each match with a timer overwrites the last, so with two upgrading cells the
                    // second one's timer is kept.
                    buildTimer = Game.Timers.GetTimerInfo(cell.TimerId);
                }
            }

            return buildTimer != null;
        }

        public static void ProcessAct(CampaignActState act)
        {
            // Act kinds other than the two handled here do nothing.
            switch ((CampaignActKindEnum)act.Descriptor.ActKind)
            {
                case CampaignActKindEnum.ShakeBuildingForResource:
                    var cell = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Mine);
                    Game.TutorialManager.TutorialCityController.SetFocusToBuilding(cell.Id);
                    break;
                case CampaignActKindEnum.A_HaveBuilding:
                    var build = act.Descriptor.Building;
                    // A level-1 target gets no focus.
                    if (build.Level == 1) return;
                    var all = Game.State.City.GetAllBuildingWithCells()
                        .Where(b =>
                        {
                            var result = true;
                            result &= b.Cell.Building.BuildingType == build.BuildingType;
                            result &= b.Cell.Building.Level < build.Level;
                            result &= b.Cell.State == BuildingCellState.Normal;
                            return result;
                        });
                    if (all.Count() == 0) return;

                    // Picks the highest-level candidate. Example: needing Farm 4 with Normal farms
                    // at 1 and 3 and one Upgrading at 2, the level-3 farm is focused.
                    var selected = all.OrderByDescending(b => b.Cell.Building.Level).First();
                    Game.TutorialManager.TutorialCityController.SetFocusToBuilding(selected.CellId.Id);
                    break;
            }
        }

        public static void ProcessQuest(CampaignQuestState quest)
        {
            switch ((CampaignQuestKindEnum)quest.Descriptor.QuestKind)
            {
                case CampaignQuestKindEnum.QuickBuildingConstruction:
                    var cell = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Builder);
                    // Without a Builder cell there is nothing to focus.
                    if (cell == null) return;
                    Game.TutorialManager.TutorialCityController.SetFocusToBuilding(cell.Id);
                    break;
                case CampaignQuestKindEnum.ConvertAndSaveGold:
                    var goldSource = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Mine);
                    Game.TutorialManager.TutorialCityController.SetFocusToBuilding(goldSource.Id);
                    break;

                case CampaignQuestKindEnum.Q_HaveBuilding:
                    var b = quest.Descriptor.Building;
                    // As with acts, a level-1 target gets no focus.
                    if (b.Level == 1) return;
                    var all = Game.State.City.GetAllBuildingWithCells()
                        .Where(bb =>
                        {
                            var result = true;
                            result &= bb.Cell.Building.BuildingType == b.BuildingType;
                            result &= bb.Cell.Building.Level < b.Level;
                            result &= bb.Cell.State == BuildingCellState.Normal;
                            return result;
                        });
                    if (all.Count() == 0) return;

                    // Same choice as for the A_HaveBuilding act: the highest Normal level still
                    // below the target.
                    var selected = all.OrderByDescending(bb => bb.Cell.Building.Level).First();
                    Game.TutorialManager.TutorialCityController.SetFocusToBuilding(selected.CellId.Id);
                    break;
            }
        }
    }
}
