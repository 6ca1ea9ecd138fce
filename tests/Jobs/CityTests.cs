/*
 * Drives the city screens: building windows, building and upgrading, demolition, timer speed-ups,
 * HUD timers, a counselor task, and switching to the world map and back. The setup helpers build
 * on one another on the server. Descriptor adds a two-level building to the game data, City
 * replaces the start state's buildings, and Cell makes one plot entry. Farm, UpgradingFarm and
 * UpgradingFarmAndATimeCard stack these so that later tests reuse the earlier setups. Each test
 * then calls the handler a tap would reach and checks the request sent or the window that opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Assets.System.Scripts.Components.GUI.Tabs.CityTab;
using GameServer;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class CityTests
    {
        /// <summary>
        /// A two-level building in the game data (level 2 needs what is given), at gold 10 a level.
        /// </summary>
        internal static void Descriptor(Server server, BuildingType type, BuildingSlotKind slot, params Requirement[] level2)
        {
            // Level 1 has no requirements. Level 2 takes the given requirements, which is an empty
            // list when none are passed, and both levels cost 10 gold.
            server.Answers.Gd.BuildingRequirements.Add(new BuildingDescriptor
            {
                BuildingType = type, MaxLevel = 2, Slot = slot,
                Levels = new List<BuildingLevelDescriptor> { new BuildingLevelDescriptor { Level = 1, Gold = 10 },
                    new BuildingLevelDescriptor { Level = 2, Gold = 10, Requirements = level2.ToList() } }
            });
        }

        /// <summary>
        /// The city the start loads: these buildings on their plots, and more changes.
        /// </summary>
        internal static void City(Server server, BuildingWithCell[] buildings, Action<UserFullState> more = null)
        {
            // The buildings list replaces the state's whole city. The returned action is applied
            // to this server straight away.
            JobClient.WithFullState(state =>
            {
                state.Buildings = new CityBuildings { Buildings = buildings.ToList() };
                // More changes run after the buildings are set, so they can also change those
                // buildings.
                if (more != null)
                {
                    more(state);
                }
            })(server);
        }

        /// <summary>
        /// The timer stays null for a plot that is not running one.
        /// </summary>
        internal static BuildingWithCell Cell(int id, BuildingType type, int level, BuildingCellState state = BuildingCellState.Normal, TimerId timer = null)
        {
            return new BuildingWithCell { CellId = new CityCellId(id), Cell = new CityCell { State = state, TimerId = timer,
                Building = new BuildingWithLevel { BuildingType = type, Level = level } } };
        }

        /// <summary>
        /// A farm (two levels, outside the citadel) in the game data, standing at the level on plot 26 unless 0.
        /// </summary>
        private static void Farm(Server server, int level)
        {
            // Level 0 leaves the city empty, so plot 26 is free to build on.
            Descriptor(server, BuildingType.Farm, BuildingSlotKind.OusideCitadel);
            City(server, level > 0 ? new[] { Cell(26, BuildingType.Farm, level) } : new BuildingWithCell[0]);
        }

        /// <summary>
        /// The farm on plot 26 being upgraded, its build timer "t1" an hour from the end, and more changes.
        /// </summary>
        private static void UpgradingFarm(Server server, Action<UserFullState> more = null)
        {
            Descriptor(server, BuildingType.Farm, BuildingSlotKind.OusideCitadel);
            // The cell's TimerId "t1" links the upgrade to the timer added below.
            City(server, new[] { Cell(26, BuildingType.Farm, 1, BuildingCellState.Upgrading, new TimerId("t1")) }, state =>
            {
                // The timer starts now and ends an hour later, so it is still running during the
                // test.
                state.Timers.Add(new TimerInfo("t1", DateTime.UtcNow.Ticks, DateTime.UtcNow.AddHours(1).Ticks, TimerKind.BuildTimer));
                if (more != null)
                {
                    more(state);
                }
            });
        }

        [Fact]
        public void TapABuildingToOpenItsWindow()
        {
            using (var client = new JobClient(server => Farm(server, 1)))
            {
                // The farm's view on plot 26 may not exist right after start, so the test waits
                // for it before tapping.
                client.RunUntil(() => Game.CityRoot.GetBuildingComponent(26) != null, "the farm's view");
                Game.CityRoot.GetBuildingComponent(26).OnPointerClick(null);

                var tab = client.Tab<GeneralInfoTab>();
                Assert.Equal(BuildingType.Farm, tab.BuildingType);
                // A building already standing opens its window on upgrade content.
                Assert.Equal(ContentType.Upgrade, tab.ContentType);
            }
        }

        [Fact]
        public void ChooseABuildingForAnEmptyPlot()
        {
            using (var client = new JobClient(server => Farm(server, 0)))
            {
                // Plot 26 is empty here, so the tap offers construction.
                Game.CityRoot.GetPlaceComponent(26).OnPointerClick(null);
                client.Shown<BuildTabItem>(client.Tab<ConstructionTab>()).SelectBuildindClick();

                var tab = client.Tab<GeneralInfoTab>();
                Assert.Equal(BuildingType.Farm, tab.BuildingType);
                // A building chosen for an empty plot opens on build content.
                Assert.Equal(ContentType.Build, tab.ContentType);
            }
        }

        [Fact]
        public void BuildANewBuilding()
        {
            using (var client = new JobClient(server => Farm(server, 0)))
            {
                // A plot past the first free one (26), then the farm chosen for it
                Game.CityRoot.GetPlaceComponent(41).OnPointerClick(null);
                client.Shown<BuildTabItem>(client.Tab<ConstructionTab>()).SelectBuildindClick();
                // The build button (a ButtonRequest)
                client.Tab<GeneralInfoTab>().GetComponentInChildren<UpgradePanel>().ResourceButtonClick(() => { });

                // The build request carries the chosen type and the tapped plot, 41.
                var request = client.Request<BuildRequest>("Build");
                Assert.Equal(BuildingType.Farm, request.BuildingType);
                Assert.Equal(41, request.Cell.Id);
            }
        }

        [Fact]
        public void UpgradeABuilding()
        {
            using (var client = new JobClient(server => Farm(server, 1)))
            {
                // CityBuilding.OnClick
                Game.UI.GetBuildingTab(BuildingType.Farm).Open(new CityCellId(26));
                // The upgrade button (a ButtonRequest)
                client.Tab<GeneralInfoTab>().GetComponentInChildren<UpgradePanel>().ResourceButtonClick(() => { });

                // An upgrade sends only the plot id.
                Assert.Equal(26, client.Request<CityCellId>("Upgrade").Id);
            }
        }

        [Fact]
        public void JumpToARequiredBuilding()
        {
            using (var client = new JobClient(server =>
            {
                // The farm's level 2 needs a storehouse at level 2, and the storehouse stands at
                // level 1 on plot 1, so the upgrade panel lists that requirement.
                Descriptor(server, BuildingType.Farm, BuildingSlotKind.OusideCitadel, new Requirement
                {
                    RequirementType = RequirementType.BuildingRequirement, Building = new BuildingWithLevel { BuildingType = BuildingType.StoreHouse, Level = 2 }
                });
                Descriptor(server, BuildingType.StoreHouse, BuildingSlotKind.InsideCitadel);
                City(server, new[] { Cell(26, BuildingType.Farm, 1), Cell(1, BuildingType.StoreHouse, 1) });
            }))
            {
                // CityBuilding.OnClick
                Game.UI.GetBuildingTab(BuildingType.Farm).Open(new CityCellId(26));
                var requirements = client.Tab<GeneralInfoTab>().GetComponentInChildren<UpgradePanel>();
                // The storehouse requirement's row
                ((IPointerClickHandler) client.Shown<GenericBindableWidget>(requirements)).OnPointerClick(null);

                // The test waits until the building window has switched to the storehouse.
                client.RunUntil(() => client.Tab<GeneralInfoTab>().BuildingType == BuildingType.StoreHouse, "the storehouse's window");
            }
        }

        [Fact]
        public void OpenABuildingFromTheListByType()
        {
            using (var client = new JobClient(server => Farm(server, 1)))
            {
                // The farms' panel of the buildings' list, and its row for the farm, as the list binders make them
                var panel = new GameObject("Panel").AddComponent<TypeBuildingsPanel>();
                panel.Init(BuildingType.Farm, new BuildingData { Type = BuildingType.Farm, CellId = new CityCellId(26) });
                var row = new GameObject("Row").AddComponent<CityCellTypeBuilding>();
                Host.UIPrefabs.Fill(row, 0);
                // The row is set up with the first entry of the panel's bound BuildingCollection,
                // the farm on plot 26.
                panel.SetupBuilding(row.gameObject, ((Binding.Collection) JobClient.Bound(panel, "BuildingCollection")).Cast<object>().First(), true);
                // The row's info button
                row.OpenInfo();

                // The row's info button opens the farm's window.
                Assert.Equal(BuildingType.Farm, client.Tab<GeneralInfoTab>().BuildingType);
            }
        }

        [Fact]
        public void DemolishABuilding()
        {
            using (var client = new JobClient(server => Farm(server, 1)))
            {
                // CityBuilding.OnClick
                Game.UI.GetBuildingTab(BuildingType.Farm).Open(new CityCellId(26));
                client.Tab<GeneralInfoTab>().DestroyBuilding();
                // The demolition popup's timed option sends the deconstruct request for plot 26.
                client.Popup<DestroyBuildingContent>().DestroyInTime();

                Assert.Equal(26, client.Request<CityCellId>("DeconstructBuilding").Id);
            }
        }

        /// <summary>
        /// The inventory id of the time boost card.
        /// </summary>
        private const string TimeCard = "CardTimeBoost_300";

        /// <summary>
        /// The farm upgrading, and one time boost card in the inventory.
        /// </summary>
        private static void UpgradingFarmAndATimeCard(Server server)
        {
            // The card is listed in the time boosts shop: the shop field is the kind's number
            // followed by ";", and the price is 10 gold.
            server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = TimeCard, Shop = (int) ShopKind.TimeBoosts + ";", IsEnabled = true, GoldPrice = 10 });
            UpgradingFarm(server, state => state.Inventory.Items.Add(new InventoryItem(TimeCard, 1)));
        }

        [Fact]
        public void SpeedUpATimerWithAnItem()
        {
            using (var client = new JobClient(UpgradingFarmAndATimeCard))
            {
                // CityBuilding.OnClick, then the upgrade timer's speed-up button
                Game.UI.GetBuildingTab(BuildingType.Farm).Open(new CityCellId(26));
                client.Tab<GeneralInfoTab>().GetComponentInChildren<TimerWidget>().Boost();
                client.Shown<GenericItemWidget>(client.Tab<PurchaseShopItemsTab>()).Apply();

                // The boost names the running timer, "t1", and the card used.
                var request = client.Request<BoostRequest>("BoostTimer");
                Assert.Equal("t1", request.TimerId.Id);
                Assert.Equal(TimeCard, request.InventoryId);
            }
        }

        [Fact]
        public void SpeedUpATimerTheServerRefuses()
        {
            using (var client = new JobClient(server =>
            {
                UpgradingFarmAndATimeCard(server);
                // The server refuses the boost with CannotApplyItem.
                server.Answers.Set("BoostTimer", BoolAck.False(ErrorMessageId.CannotApplyItem));
            }))
            {
                // The farm's upgrade timer's speed-up button, then the card's apply
                Game.UI.GetBuildingTab(BuildingType.Farm).Open(new CityCellId(26));
                client.Tab<GeneralInfoTab>().GetComponentInChildren<TimerWidget>().Boost();
                client.Shown<GenericItemWidget>(client.Tab<PurchaseShopItemsTab>()).Apply();

                // The refusal is shown in an OK popup whose text is the key "ErrorMessages/"
                // followed by the error's name.
                Assert.Equal("ErrorMessages/CannotApplyItem", JobClient.Bound(client.Popup<OkContent>(), "InfoText"));
            }
        }

        [Fact]
        public void FinishATimerFree()
        {
            using (var client = new JobClient(server => UpgradingFarm(server)))
            {
                // DestroyBuildingContent.DestroyInTime, refused while the build queue is busy
                Game.UI.OpenPopup(PopupId.UpgradingInProcessPopup);
                client.Popup<UpgradingInProcessContent>().OnBoostFreeClick();

                // The free boost targets "t1", the only running timer.
                Assert.Equal("t1", client.Request<TimerId>("FreeBoostTimer").Id);
            }
        }

        [Fact]
        public void WatchRunningTimersInTheHud()
        {
            using (var client = new JobClient(server => UpgradingFarm(server)))
            {
                // The HUD's timer panel lists the farm's running upgrade timer.
                Assert.Equal("t1", client.Shown<TimerWidget>(client.Hud<TimersUIPanel>()).TimerId.Id);
            }
        }

        [Fact]
        public void FollowACounselorTask()
        {
            using (var client = new JobClient())
            {
                // CounselorBubbleButton's tap
                Game.UI.Manager.OpenPopup(PopupId.CounselorTasksPopup, null);
                // The first task, joining an alliance: its button runs the action bound to the row
                var row = client.Shown<GenericBindableWidget>(client.Popup<CounselorTasksContent>());
                ((Action) JobClient.Bound(row, "ButtonAction"))();

                // Getting the alliance creation tab is the check: the task's bound action opened
                // it.
                client.Tab<Alliance_CreateTab>();
            }
        }

        [Fact]
        public void SwitchToTheWorldMapAndBack()
        {
            using (var client = new JobClient())
            {
                // SwitchState moves from the city to the world map. Each wait lasts until the game
                // state has actually changed.
                client.Hud<BottomPanel>().SwitchState();
                client.RunUntil(() => Game.Manager.CurrentState == GameState.Kingdom, "the world map");
                client.Hud<BottomPanel>().SwitchState();
                client.RunUntil(() => Game.Manager.CurrentState == GameState.City, "the city");
            }
        }
    }
}
