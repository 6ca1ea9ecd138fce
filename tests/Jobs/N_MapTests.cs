using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using GameServer;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.KingdomObjectsEx;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class N_MapTests
    {
        /// <summary>
        /// A "before" answering GetKingdomObjects with the object at (x, y), in rows packed by the server's compressor
        /// for the area the map first asks for: around the user's city at (10, 10) it starts at (0, 0).
        /// GetSingleObject answers the same object.
        /// </summary>
        private static Action<Server> WithObject(int x, int y, KingdomCellObject cell)
        {
            return server =>
            {
                var compressor = new KingdomObjectCompressor();
                for (var row = 0; row <= y; row++)
                {
                    var cells = Enumerable.Range(0, x + 1).Select(column => new CompressedKingdomCellObject()).ToList();
                    if (row == y)
                    {
                        cells[x] = compressor.Compress(cell, null, false, false);
                    }
                    compressor.Rows.Add(new CompressedKingdomObjectsRow { Cells = cells });
                }
                server.Answers.Set("GetKingdomObjects", compressor.Result);
                server.Answers.Set("GetSingleObject", cell.ToRpcCell(1, null));
            };
        }

        private static readonly CombatUnitType Infantry = new CombatUnitType(CombatUnitKind.Infantry, 1);
        private static readonly CombatUnitType Spies = new CombatUnitType(CombatUnitKind.Spies, 1);

        /// <summary>
        /// A boost of the user's (as the buildings and researches give them).
        /// </summary>
        private static void Boost(UserFullState state, BoostKind kind, ulong value)
        {
            state.Boosts.Boosts.Add(new BoostValueWithProvider(new BoostWithProvider(new BoostProviderId(BuildingType.Citadel, 0), kind), value));
        }

        /// <summary>
        /// A "before": 100 infantry and 10 spies in the city (and in the game data), the boosts that let one march of up to 1000 troops leave, and the beasts
        /// research in the game data.
        /// </summary>
        private static Action<Server> WithArmy(Action<Server> before = null)
        {
            return server =>
            {
                JobClient.WithFullState(state =>
                {
                    state.UserArmy.CityTroops.Add(new Troop(Infantry, 100));
                    state.UserArmy.CityTroops.Add(new Troop(Spies, 10));
                    Boost(state, BoostKind.MarchesNumberValue, 1);
                    Boost(state, BoostKind.MarchCapacityValue, 1000);
                })(server);
                foreach (var type in new[] { Infantry, Spies })
                {
                    var unit = Answers.Plain<CombatUnitDescriptor>();
                    unit.UnitType = type;
                    unit.Speed = unit.Capacity = unit.MiningSpeed = unit.Size = 1;
                    server.Answers.Gd.CombatUnitRequirements.Add(unit);
                }
                // The beasts research, which the chooser's ChooseAll looks up.
                var level = Answers.Plain<ResearchLevelDescriptor>();
                level.Level = 1;
                server.Answers.Gd.ResearchRequirements.Add(new ResearchDescriptor { ResearchId = "Tech100", Icon = "", MaxLevel = 1, Levels = { level } });
                if (before != null)
                {
                    before(server);
                }
            };
        }

        private static KingdomCellObject Cell(KingdomCellObjectType type)
        {
            var cell = Answers.Plain<KingdomCellObject>();
            cell.ObjectType = (int) type;
            cell.ObjectLevel = 1;
            return cell;
        }

        /// <summary>
        /// The kingdom map, opened as BottomPanel.SwitchState opens it from the city, once its view has loaded the
        /// cell at (x, y).
        /// </summary>
        private static void OpenMap(JobClient client, int x = 10, int y = 10)
        {
            // BottomPanel.SwitchState
            Game.Manager.SwitchState(GameState.Kingdom);
            client.RunUntil(() => Game.State.MapManager.View.Loaded && Game.State.MapManager.Context.CurrentKingdom.Grid.Get(x, y) != null
                || client.Requests<KingdomArea>("GetKingdomObjects").Length > 0 && x == 10 && y == 10, "the map and its cells loaded");
        }

        /// <summary>
        /// A tap on the cell, as MapViewSelectController.OpenWindow opens its popup (the stand-in reads no touch).
        /// </summary>
        private static void Tap(int x, int y)
        {
            var location = new KingdomLocation(x, y);
            Game.State.MapManager.View.SelectedCell = location;
            Game.State.MapManager.Context.GameProvider.PopupProvider.OpenMapWindow(location);
        }

        /// <summary>
        /// The army chooser with its troop rows, as the list binder of its prefab makes one per troop and has the tab set
        /// it up.
        /// </summary>
        private static ChooseArmyTab ArmyChooser(JobClient client)
        {
            var tab = client.Tab<ChooseArmyTab>();
            foreach (var troop in tab.Troops.Cast<object>())
            {
                var row = new GameObject("Row").AddComponent<TroopSelectItem>();
                row.transform.SetParent(tab.transform, false);
                Host.UIPrefabs.Fill(row, 0);
                tab.SetupTroop(row.gameObject, troop, true);
            }
            return tab;
        }

        /// <summary>
        /// A "before": the staff building (whose window lists the marches), the user's march from the city to (12, 11),
        /// under way with 10 infantry, and the item (with its shop entry) given.
        /// </summary>
        private static Action<Server> WithMarch(ItemKind item)
        {
            return server =>
            {
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = item.ToString(), Shop = "8_1", IsEnabled = true, GoldPrice = 10 });
                var army = Answers.Plain<MarchArmyResponse>();
                army.ArmyState = new ArmyState { Troops = { new Troop(Infantry, 10) } };
                server.Answers.Set("GetArmyStateInMarch", army);
                C_CityTests.Descriptor(server, BuildingType.Staff, BuildingSlotKind.UniqueSlot);
                C_CityTests.City(server, new[] { C_CityTests.Cell(5, BuildingType.Staff, 1) }, state =>
                {
                    var march = Answers.Plain<MarchInfo>();
                    march.MarchId = MarchId.GetNewUserMarchId(state.UserInfo.UserId);
                    march.MarchKind = (int) MarchKind.ArmyMarch;
                    march.MarchState = (int) MarchState.InProcess;
                    march.SourceLocation = new KingdomLocation(10, 10);
                    march.DestinationLocation = new KingdomLocation(12, 11);
                    state.Marches.Add(march);
                    state.Inventory.Items.Add(new InventoryItem(item.ToString(), 1));
                });
            };
        }

        /// <summary>
        /// MenuTab.ShowMarches: the staff window's marches tab, with the row of the user's march as the list binder of
        /// its prefab makes it.
        /// </summary>
        private static MarchItem Marches(JobClient client)
        {
            var tab = client.Open<Staff_MarchesTab>(WindowId.Staff, 2);
            var row = new GameObject("Row").AddComponent<MarchItem>();
            row.transform.SetParent(tab.transform, false);
            Host.UIPrefabs.Fill(row, 0);
            tab.SetupMarchItem(row.gameObject, tab.Marches.Cast<object>().Single(), true);
            return row;
        }

        [Fact]
        public void N1_PanTheMapAndLoadTheVisibleArea()
        {
            using (var client = new JobClient())
            {
                OpenMap(client);
                // A drag moves the map's touch camera.
                Game.State.MapManager.View.MoveTo(new MapPoint(200, 500));

                client.RunUntil(() => client.Requests<KingdomArea>("GetKingdomObjects").Any(a =>
                    a.X <= 200 && 200 < a.X + a.Width && a.Y <= 500 && 500 < a.Y + a.Height), "the area around (200, 500) requested");
            }
        }

        [Fact]
        public void N2_TapACellAndSeeItsPopup()
        {
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            using (var client = new JobClient(WithObject(12, 11, resource)))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);

                Assert.IsType<MapObjectPopupContent>(client.Popup<MapObjectPopupContent>());
                var info = client.Request<KingdomLocation>("GetKingdomCellInfo");
                Assert.Equal(new[] { 12, 11 }, new[] { info.X, info.Y });
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }

        [Fact]
        public void N3_JumpToCoordinates()
        {
            using (var client = new JobClient())
            {
                OpenMap(client);
                // NavigationUI.ShowMoveController
                Game.UI.OpenPopup(PopupId.KingdomMoveByCoordinatesPopUp, null);
                var popup = client.Popup<KingdomMoveByCoordinatesContent>();
                popup.transform.FindChild("_xPosition").GetComponent<InputFieldEx>().text = "200";
                popup.transform.FindChild("_yPosition").GetComponent<InputFieldEx>().text = "500";
                popup.Move();

                client.RunUntil(() => Game.State.MapManager.View.Position == new MapPoint(200, 500), "the map centred on (200, 500)");
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }
    

        [Fact]
        public void N6_GatherAResourceCell()
        {
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            using (var client = new JobClient(WithArmy(WithObject(12, 11, resource))))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                client.Shown<CaptureAction>(client.Popup<MapObjectPopupContent>()).Capture();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                var march = client.Request<StartArmyMarchRequest>("StartArmyMarch");
                Console.WriteLine(string.Join("\n", client.Errors));
                Assert.Equal(12, march.ArmyChars.Destination.X);
            }
        }
    

        [Fact]
        public void N5_ScoutACell()
        {
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            using (var client = new JobClient(WithArmy(WithObject(12, 11, resource))))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                client.Shown<CaptureAction>(client.Popup<MapObjectPopupContent>()).Spy();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                Assert.Equal(12, client.Request<StartEspionageMarchRequest>("StartEspionageMarch").ArmyChars.Destination.X);
            }
        }

        [Fact]
        public void N7_ReinforceAnAlly()
        {
            var city = Cell(KingdomCellObjectType.UserCity);
            var info = Answers.Plain<KingdomCellInfo>();
            info.CityOwnerInfo = Answers.Plain<UserInfoCropped>();
            info.CityOwnerInfo.UserId = new UserId { Id = 2 };
            using (var client = new JobClient(WithArmy(server =>
            {
                WithObject(12, 11, city)(server);
                server.Answers.Set("GetKingdomCellInfo", info);
            })))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                client.Shown<UserCityAction>(client.Popup<UserCityContent>()).SendReinforcement();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                var march = client.Request<StartReinforcementMarchRequest>("StartReinforcementMarch");
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }

        [Fact]
        public void N8_HeroAttacksAMonster()
        {
            var monster = Cell(KingdomCellObjectType.Monster);
            monster.MonsterKindId = 1;
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.MonsterDescriptors.Add(new MonsterDescriptor { MonsterKindId = 1, MonsterKind = "Wolf", Level = 1, Health = 100, HitEnergy = 10 });
                JobClient.WithFullState(state =>
                {
                    state.Inventory.Items.Add(new InventoryItem(ItemKind.Energy.ToString(), 50));
                    Boost(state, BoostKind.MarchesNumberValue, 1);
                    Boost(state, BoostKind.MonsterAttackLevelValue, 1);
                })(server);
                WithObject(12, 11, monster)(server);
            }))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                client.Shown<AttackMonster>(client.Popup<MapObjectPopupContent>()).OneHitAttack();

                var attack = client.Request<StartHeroMarchRequest>("StartHeroMarch");
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }

        [Fact]
        public void N22_CaptureASatelliteCity()
        {
            var satellite = Cell(KingdomCellObjectType.SatelliteCity);
            satellite.SatelliteData = new SatelliteData { SatelliteId = 1 };
            using (var client = new JobClient(WithArmy(WithObject(12, 11, satellite))))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                client.Popup<SatelliteContent>().Capture();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                Assert.Equal(12, client.Request<StartArmyMarchRequest>("StartArmyMarch").ArmyChars.Destination.X);
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }

        [Fact]
        public void N23_SeeTheRuinsPhase()
        {
            var ruins = Cell(KingdomCellObjectType.PassiveRuins);
            ruins.RuinsData = Answers.Plain<PassiveRuinsData>();
            ruins.RuinsData.PassiveRuinState = (int) PassiveRuinState.GeneratingReinforcements;
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.RuinChars.Add(new RuinsChars { Level = 1, RefreshInMinutes = 60, DeclineInMinutes = 60, ShowLootId = "" });
                WithObject(12, 11, ruins)(server);
            }))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                var popup = client.Popup<RuinsContent>();

                Assert.NotEqual(0L, JobClient.Bound(popup, "CurrentTime"));
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }
    

        [Fact]
        public void N9_RecallAMarch()
        {
            using (var client = new JobClient(WithMarch(ItemKind.CardRecallMarch)))
            {
                Marches(client).DismissMarch();
                var popup = client.Popup<RecallMarchContent>();
                // The popup has the march's destination cell fetched (the recall reads it); the answer is taken in a frame.
                client.Request<KingdomLocation>("GetSingleObject");
                client.Step(3);
                // The recall card's Apply button
                client.Shown<GenericItemWidget>(popup).Apply();

                Assert.Equal(1L, client.Request<MarchId>("RecallMarch").UserId.Id);
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }

        [Fact]
        public void N10_SpeedUpAMarch()
        {
            using (var client = new JobClient(WithMarch(ItemKind.CardMarchSpeed)))
            {
                Marches(client).BoostMarch();
                client.Shown<GenericItemWidget>(client.Tab<PurchaseShopItemsTab>()).Apply();

                Assert.Equal(ItemKind.CardMarchSpeed.ToString(), client.Request<BoostMarchRequest>("BoostMarch").InventoryId);
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }

        [Fact]
        public void N11_ViewMyMarches()
        {
            using (var client = new JobClient(WithMarch(ItemKind.CardMarchSpeed)))
            {
                var march = Marches(client);

                Assert.Equal(1L, client.Request<MarchId>("GetArmyStateInMarch").UserId.Id);
                Console.WriteLine(string.Join("\n", client.Errors));
            }
        }
    }
}
