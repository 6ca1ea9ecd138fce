/*
 * Drives the kingdom map, the marches, the watchtower, satellites and joint attacks through
 * JobClient, then checks the requests the in-process server recorded. A scene is built by nesting
 * "before" callbacks. WithObject packs one map object into the GetKingdomObjects answer. WithArmy
 * adds troops, boosts and game data and then runs an inner callback. WithMarch, WithTownNearby,
 * WithJointAttack and JointAttackTarget add marches, watchtower finds and joint attacks on top. A
 * typical test opens the map with OpenMap, selects a cell with Tap, lets the army chooser (its
 * rows built by ArmyChooser) pick every troop and attack, and then reads the march request;
 * helpers from CityTests, AllianceTests and other test classes supply buildings, ranks and a
 * campaign.
 */
using System;
using System.Linq;
using System.Reflection;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.KingdomObjectsEx;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Runs serially with the other engine tests, because they share the static engine loop, scenes
    /// and PlayerPrefs.
    /// </summary>
    [Collection("Engine")]
    public class MapTests
    {
        /// <summary>
        /// A "before" answering GetKingdomObjects with the object at (x, y), in rows packed by the server's compressor
        /// for the area the map first asks for: around the user's city at (10, 10) it starts at (0, 0).
        /// GetSingleObject answers the same object.
        /// </summary>
        private static Action<Server> WithObject(int x, int y, KingdomCellObject cell)
        {
            // The returned callback builds the answer only when the constructor runs it, against
            // that run's server.
            return server =>
            {
                var compressor = new KingdomObjectCompressor();
                // Rows run from 0 to y and each holds x + 1 cells, all empty except the last cell
                // of the last row. For (12, 11) that is 12 rows of 13 cells, with the object at
                // row 11, cell 12. The empty cells before it keep its position, because the packed
                // rows start at (0, 0).
                for (var row = 0; row <= y; row++)
                {
                    var cells = Enumerable.Range(0, x + 1).Select(column => new CompressedKingdomCellObject()).ToList();
                    if (row == y)
                    {
                        cells[x] = compressor.Compress(cell, null, false, false);
                    }
                    compressor.Rows.Add(new CompressedKingdomObjectsRow { Cells = cells });
                }
                // compressor.Result is taken only after every row has been added.
                server.Answers.Set("GetKingdomObjects", compressor.Result);
                // GetSingleObject answers with the same object, so a fetch of the single cell sees
                // what the packed area holds.
                server.Answers.Set("GetSingleObject", cell.ToRpcCell(1, null));
            };
        }

        /// <summary>
        /// One shared unit type per kind, so the troops in the state and the descriptors in the
        /// game data match.
        /// </summary>
        private static readonly CombatUnitType Infantry = new CombatUnitType(CombatUnitKind.Infantry, 1);
        private static readonly CombatUnitType Spies = new CombatUnitType(CombatUnitKind.Spies, 1);

        /// <summary>
        /// A boost of the user's (as the buildings and researches give them).
        /// </summary>
        private static void Boost(UserFullState state, BoostKind kind, ulong value)
        {
            // Each call adds one boost, attributed to the citadel's provider, to the state's list;
            // two calls with the same kind add two entries.
            state.Boosts.Boosts.Add(new BoostValueWithProvider(new BoostWithProvider(new BoostProviderId(BuildingType.Citadel, 0), kind), value));
        }

        /// <summary>
        /// A "before": 100 infantry and 10 spies in the city (and in the game data), the boosts that let one march of up
        /// to 1000 troops leave, and the beasts research in the game data; before and more add to the answers and state.
        /// </summary>
        private static Action<Server> WithArmy(Action<Server> before = null, Action<UserFullState> more = null)
        {
            return server =>
            {
                JobClient.WithFullState(state =>
                {
                    // `more` runs first on the state, so its changes come before the troops and
                    // boosts added here.
                    if (more != null)
                    {
                        more(state);
                    }
                    state.UserArmy.CityTroops.Add(new Troop(Infantry, 100));
                    state.UserArmy.CityTroops.Add(new Troop(Spies, 10));
                    // One march at a time, with room for up to 1000 troops: the 100 infantry and
                    // 10 spies, 110 in all, fit in one march.
                    Boost(state, BoostKind.MarchesNumberValue, 1);
                    Boost(state, BoostKind.MarchCapacityValue, 1000);
                })(server);
                foreach (var type in new[] { Infantry, Spies })
                {
                    var unit = Answers.Plain<CombatUnitDescriptor>();
                    unit.UnitType = type;
                    // One chained assignment sets speed, capacity, mining speed and size all to 1,
                    // so each descriptor has non-zero values.
                    unit.Speed = unit.Capacity = unit.MiningSpeed = unit.Size = 1;
                    server.Answers.Gd.CombatUnitRequirements.Add(unit);
                }
                // The beasts research, which the chooser's ChooseAll looks up.
                var level = Answers.Plain<ResearchLevelDescriptor>();
                level.Level = 1;
                // The research the chooser looks up, with a single level, level 1.
                server.Answers.Gd.ResearchRequirements.Add(new ResearchDescriptor { ResearchId = "Tech100", Icon = "", MaxLevel = 1, Levels = { level } });
                // `before` runs last, after the game data here is in place, so it can add to or
                // replace any answer set above.
                if (before != null)
                {
                    before(server);
                }
            };
        }

        private static KingdomCellObject Cell(KingdomCellObjectType type)
        {
            // Plain gives a bare cell; only its type and a level of 1 are set.
            var cell = Answers.Plain<KingdomCellObject>();
            cell.ObjectType = (int) type;
            cell.ObjectLevel = 1;
            return cell;
        }

        /// <summary>
        /// BottomPanel.SwitchState from the city: the kingdom map, once its view has asked for the visible area (and
        /// loaded the object at (x, y), when one is given).
        /// </summary>
        private static void OpenMap(JobClient client, int x = -1, int y = -1)
        {
            // SwitchState leaves the city for the map.
            client.Hud<BottomPanel>().SwitchState();
            // The default x of -1 skips the grid check and waits only for the first area request.
            // With a given x, it also waits until the object at (x, y) is in the current kingdom's
            // grid.
            client.RunUntil(() => client.Requests<KingdomArea>("GetKingdomObjects").Length > 0
                && (x < 0 || Game.State.MapManager.Context.CurrentKingdom.Grid.Get(x, y) != null), "the map and its objects loaded");
        }

        /// <summary>
        /// A tap on the cell, as MapViewSelectController.OpenWindow opens its popup (the stand-in reads no touch).
        /// </summary>
        private static void Tap(int x, int y)
        {
            var location = new KingdomLocation(x, y);
            // The selection is set before the popup opens, the order
            // MapViewSelectController.OpenWindow uses.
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
            // One row per troop of the tab's list, cast to object as SetupTroop takes it.
            foreach (var troop in tab.Troops.Cast<object>())
            {
                var row = new GameObject("Row").AddComponent<TroopSelectItem>();
                row.transform.SetParent(tab.transform, false);
                // The bare row is filled from the UI prefabs before the tab sets it up.
                Host.UIPrefabs.Fill(row, 0);
                tab.SetupTroop(row.gameObject, troop, true);
            }
            return tab;
        }

        /// <summary>
        /// The user's (1) march that WithMarch puts in the state.
        /// </summary>
        private static readonly MarchId UserMarch = MarchId.GetNewUserMarchId(new UserId { Id = 1 });

        /// <summary>
        /// A "before": the staff building (whose window lists the marches), the user's march from the city to (12, 11),
        /// under way with 10 infantry, and the item (with its shop entry) given.
        /// </summary>
        private static Action<Server> WithMarch(ItemKind item)
        {
            return server =>
            {
                // The item's shop entry: enabled, priced at 10 gold, keyed by the item kind's
                // name.
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = item.ToString(), Shop = "8_1", IsEnabled = true, GoldPrice = 10 });
                var army = Answers.Plain<MarchArmyResponse>();
                // The march holds 10 infantry of the shared type, returned for the army-state
                // query on the march.
                army.ArmyState = new ArmyState { Troops = { new Troop(Infantry, 10) } };
                server.Answers.Set("GetArmyStateInMarch", army);
                // The staff building's descriptor, then a city with the staff building in cell 5,
                // so the menu can open the staff window's marches.
                CityTests.Descriptor(server, BuildingType.Staff, BuildingSlotKind.UniqueSlot);
                CityTests.City(server, new[] { CityTests.Cell(5, BuildingType.Staff, 1) }, state =>
                {
                    var march = Answers.Plain<MarchInfo>();
                    march.MarchId = UserMarch;
                    march.MarchKind = (int) MarchKind.ArmyMarch;
                    // Under way from the user's city at (10, 10) to (12, 11); ViewMyMarches reads
                    // that destination back as "X:12, Y:11".
                    march.MarchState = (int) MarchState.InProcess;
                    march.SourceLocation = new KingdomLocation(10, 10);
                    march.DestinationLocation = new KingdomLocation(12, 11);
                    state.Marches.Add(march);
                    // One of the item, named by its kind, for the march row's buttons to use.
                    state.Inventory.Items.Add(new InventoryItem(item.ToString(), 1));
                });
            };
        }

        /// <summary>
        /// The user's march on its way back from (x, y), with an hour left.
        /// </summary>
        private static void MarchBackFrom(UserFullState state, int x, int y)
        {
            var march = Answers.Plain<MarchInfo>();
            march.MarchId = UserMarch;
            march.MarchKind = (int) MarchKind.ArmyMarch;
            // Moving back, with a timer that runs from now to an hour ahead, so the rows that show
            // it count down from about 60 minutes.
            march.MarchState = (int) MarchState.MovingBackward;
            march.DestinationLocation = new KingdomLocation(x, y);
            march.TimerInfo = new TimerInfo("t1", DateTime.UtcNow.Ticks, DateTime.UtcNow.AddHours(1).Ticks, TimerKind.MarchTimer);
            state.Marches.Add(march);
        }

        /// <summary>
        /// The menu's marches (the staff window's marches tab), and the row of the user's march.
        /// </summary>
        private static MarchItem Marches(JobClient client)
        {
            client.Hud<BottomPanel>().OpenMenu();
            client.Tab<MenuTab>().ShowMarches();
            // The march row is looked for under the marches tab's items container.
            return client.Shown<MarchItem>(client.Tab<Staff_MarchesTab>().ItemsContainer);
        }

        /// <summary>
        /// A "before" answering the watchtower's search with another player's city at (200, 500), and the castle and
        /// watchtower buildings in the game data (the city gets them with Watchtower).
        /// </summary>
        private static void WithTownNearby(Server server)
        {
            CityTests.Descriptor(server, BuildingType.Citadel, BuildingSlotKind.UniqueSlot);
            CityTests.Descriptor(server, BuildingType.WatchTower, BuildingSlotKind.UniqueSlot);
            var town = Answers.Plain<WatchTowerObject>();
            // Another user's (id 2) city at (200, 500), the only object the watchtower search
            // answers.
            town.ObjectType = (int) KingdomCellObjectType.UserCity;
            town.Location = new KingdomLocation(200, 500);
            town.UserInfo = Answers.Plain<UserInfoCropped>();
            town.UserInfo.UserId = new UserId { Id = 2 };
            var answer = Answers.Plain<WatchTowerObjects>();
            answer.Objects.Add(town);
            server.Answers.Set("GetWatchTowerObjects", answer);
        }

        /// <summary>
        /// The castle and the watchtower standing in the city (the navigator opens only with a watchtower).
        /// </summary>
        private static void Watchtower(UserFullState state)
        {
            // Replaces the whole building list: the castle in cell 0 and the watchtower in cell 6.
            state.Buildings = new CityBuildings { Buildings = { CityTests.Cell(0, BuildingType.Citadel, 1), CityTests.Cell(6, BuildingType.WatchTower, 1) } };
        }

        /// <summary>
        /// The user in an alliance, its chief.
        /// </summary>
        private static void Chief(UserFullState state)
        {
            state.UserInfo.Rank = AllianceMemberRank.Chief;
            // A bare alliance info is enough to put the user in an alliance, with the chief's
            // rank.
            state.UserInfo.AllianceInfo = Answers.Plain<AllianceInfoCropped>();
        }

        /// <summary>
        /// A "before": the alliance's joint attacks list holds one attack by the user of the given id (1 is the user),
        /// being prepared, with a slot free.
        /// </summary>
        private static void WithJointAttack(Server server, long initiator)
        {
            var attack = Answers.Plain<JointAttackInfo>();
            // The attack's id is a march id of the initiator's, so with initiator 1 it is the
            // user's own attack, which StartMyJointAttackNow starts.
            attack.JointAttackId = MarchId.GetNewUserMarchId(new UserId { Id = initiator });
            attack.InitiatorInfo = Answers.Plain<UserInfoCropped>();
            attack.InitiatorInfo.UserId = new UserId { Id = initiator };
            attack.InitiatorInfo.UserLocation = new KingdomLocation(30, 30);
            attack.AttackState = JointAttackState.PreparingForAttack;
            // At most two participants, which leaves a slot free for JoinAJointAttack.
            attack.MaxNumberOfParticipants = 2;
            var attacks = Answers.Plain<JointAttacksList>();
            attacks.Infos.Add(attack);
            server.Answers.Set("GetAllJointAttacks", attacks);
            // The same attack answers both the list and its full info.
            server.Answers.Set("GetJointAttackInfo", attack);
        }

        /// <summary>
        /// The alliance's joint attacks (Alliance_MyAllianceTab.OpenOnslaughts), then the attack's full info.
        /// </summary>
        private static JointAttackInfo_Tab JointAttack(JobClient client)
        {
            client.Hud<BottomPanel>().OpenAlliance();
            client.Tab<Alliance_MyAllianceTab>().OpenOnslaughts();
            // The attack's widget in the list opens the attack's full info.
            client.Shown<JointAttackInfoWidget>(client.Tab<ShrineOfWar_JointAttacksTab>().ItemsContainer).OnClick_ShowAttackFullInfo();
            return client.Tab<JointAttackInfo_Tab>();
        }

        [Fact]
        public void PanTheMapAndLoadTheVisibleArea()
        {
            using (var client = new JobClient())
            {
                // The map is open, before any move.
                OpenMap(client);
                // A drag moves the map's touch camera.
                Game.State.MapManager.View.MoveTo(new MapPoint(200, 500));

                // Waits for any area request that holds (200, 500); the bounds are half-open, so
                // an area with X 180 and Width 40 covers columns 180 to 219, and 200 counts.
                client.RunUntil(() => client.Requests<KingdomArea>("GetKingdomObjects").Any(a =>
                    a.X <= 200 && 200 < a.X + a.Width && a.Y <= 500 && 500 < a.Y + a.Height), "the area around (200, 500) requested");
            }
        }

        [Fact]
        public void LoadTheAreaAgainWhenTheServerInvalidatesTheMap()
        {
            using (var client = new JobClient())
            {
                OpenMap(client);
                // The requests are counted before the notification, so only a new request meets
                // the wait.
                var asked = client.Requests<KingdomArea>("GetKingdomObjects").Length;
                // A Void message: the notification carries no data.
                client.Server.Notify("KingdomMapInvalidated", new MelteLio.StrategyX.Common.Api.Void());

                client.RunUntil(() => client.Requests<KingdomArea>("GetKingdomObjects").Length > asked, "the visible area requested again");
            }
        }

        [Fact]
        public void TheMapHearsTheConnectionClose()
        {
            using (var client = new JobClient())
            {
                var connection = Game.State.MapManager.Context.GameProvider.ConnectionProvider;
                var closed = false;
                var connected = false;
                // For as long as the run (the drop restarts the game, ending the game's lifetime first)
                connection.SubscribeOnClose(EternalLifetime.Instance, () => closed = true);
                connection.SubscribeOnConnect(EternalLifetime.Instance, () => connected = true);
                // Stopping the server drops the connection that the map's provider listens to.
                client.Server.Stop();

                client.RunUntil(() => closed, "the close heard");
                // The server stays stopped, so no connect should have been heard by the time the
                // close was.
                Assert.False(connected);
            }
        }

        [Fact]
        public void DrawTheTerritoryOfMyAlliancesHall()
        {
            // The hall's territory in the game data: columns 20 to 23, rows 20 to 22.
            var kind = Answers.Plain<AllianceHallKindDescriptor>();
            // The kind's id and bonus kind, with the territory's two corner points.
            kind.Id = 4;
            kind.AllianceHallBonusKind = (int) AllianceHallBonusKind.BuildingBonusKind;
            kind.TeritoryBoundaries = new KingdomLocationPair { FirstPoint = new KingdomLocation(20, 20), SecondPoint = new KingdomLocation(23, 22) };
            // The kind joins the game data's hall bonuses through the `more` callback of Halls.
            using (var client = new JobClient(AllianceHallTests.Halls(more: server => server.Answers.Gd.AHBonuses.Add(kind))))
            {
                OpenMap(client);
                var border = Game.State.MapManager.View.TransformProvider.AllianceHallRegionTransform;
                // The border is drawn as children of the hall region's transform, so frames run
                // until one appears.
                client.RunUntil(() => border.childCount > 0, "the hall's border drawn");

                // A corner piece at each of the territory's four corners, and the edges between.
                var pieces = Enumerable.Range(0, border.childCount).Select(i => border.GetChild(i).name).ToList();
                // The names are matched by prefix: exactly four border lines, and at least one
                // outer and one inner corner piece.
                Assert.Equal(4, pieces.Count(name => name.StartsWith("Border_line")));
                Assert.Contains(pieces, name => name.StartsWith("Corner_outer"));
                Assert.Contains(pieces, name => name.StartsWith("Corner_inner"));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void TapACellAndSeeItsPopup()
        {
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            using (var client = new JobClient(WithObject(12, 11, resource)))
            {
                // OpenMap waits until (12, 11) is in the grid, so the tap finds an object there.
                OpenMap(client, 12, 11);
                Tap(12, 11);

                // Popup waits for the map object popup to become the current controller, and
                // IsType checks its exact type.
                Assert.IsType<MapObjectPopupContent>(client.Popup<MapObjectPopupContent>());
                // The map asks for its own city's cell too, before or after the tapped one
                client.RunUntil(() => client.Requests<KingdomLocation>("GetKingdomCellInfo").Any(info => info.X == 12 && info.Y == 11),
                    "the tapped cell's info asked for");
            }
        }

        [Fact]
        public void JumpToCoordinates()
        {
            using (var client = new JobClient())
            {
                OpenMap(client);
                client.Hud<NavigationUI>().ShowMoveController();
                var popup = client.Popup<KingdomMoveByCoordinatesContent>();
                // The popup's input fields, found by child name, get the coordinates as the user
                // would type them.
                popup.transform.FindChild("_xPosition").GetComponent<InputFieldEx>().text = "200";
                popup.transform.FindChild("_yPosition").GetComponent<InputFieldEx>().text = "500";
                // Move reads the two fields.
                popup.Move();

                // Position must come to equal (200, 500) exactly.
                client.RunUntil(() => Game.State.MapManager.View.Position == new MapPoint(200, 500), "the map centred on (200, 500)");
            }
        }

        [Fact]
        public void GatherAResourceCell()
        {
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            using (var client = new JobClient(WithArmy(WithObject(12, 11, resource))))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                // The popup's action widget: Capture leads to the army chooser.
                client.Shown<CaptureAction>(client.Popup<MapObjectPopupContent>()).Capture();
                var tab = ArmyChooser(client);
                // ChooseAll picks the troops, then Attack sends the march.
                tab.ChooseAll();
                tab.Attack();

                var march = client.Request<StartArmyMarchRequest>("StartArmyMarch");
                // The march must head for column 12, the tapped cell's.
                Assert.Equal(12, march.ArmyChars.Destination.X);
            }
        }

        [Fact]
        public void ScoutACell()
        {
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            using (var client = new JobClient(WithArmy(WithObject(12, 11, resource))))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                // Spy instead of Capture: the same chooser then ends in an espionage march rather
                // than an army march.
                client.Shown<CaptureAction>(client.Popup<MapObjectPopupContent>()).Spy();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                Assert.Equal(12, client.Request<StartEspionageMarchRequest>("StartEspionageMarch").ArmyChars.Destination.X);
            }
        }

        [Fact]
        public void AttackAgainAfterTheBeastsLimitFell()
        {
            // A beasts unit type, added beside WithArmy's infantry and spies.
            var beasts = new CombatUnitType(CombatUnitKind.Beasts, 1);
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            using (var client = new JobClient(WithArmy(server =>
            {
                // The inner callback places the resource and the beasts' descriptor; WithArmy runs
                // it after its own game data.
                WithObject(12, 11, resource)(server);
                var unit = Answers.Plain<CombatUnitDescriptor>();
                unit.UnitType = beasts;
                unit.Speed = unit.Capacity = unit.MiningSpeed = unit.Size = 1;
                server.Answers.Gd.CombatUnitRequirements.Add(unit);
            }, state =>
            {
                // 20 beasts in the city, the research the chooser looks up at level 1, and a limit
                // of 10 beasts per march.
                state.UserArmy.CityTroops.Add(new Troop(beasts, 20));
                state.Researches.Researches.Add(new ResearchInfo { Research = new ResearchWithLevel("Tech100", 1), State = ResearchState.ResearchNormal });
                Boost(state, BoostKind.BeastsMaxSizeInMarchValue, 10);
            })))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                client.Shown<CaptureAction>(client.Popup<MapObjectPopupContent>()).Capture();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                // ChooseAll stops at the limit: 10 of the 20 beasts.
                Assert.Equal(10UL, tab.BeastsHeadcount);
                // The beasts limit falls to 5 while the chooser shows 10
                var fallen = new ExtendedBoostList();
                // The new list holds only the beasts boost, now at 5.
                fallen.Boosts.Add(new BoostValueWithProvider(new BoostWithProvider(new BoostProviderId(BuildingType.Citadel, 0), BoostKind.BeastsMaxSizeInMarchValue), 5));
                client.Server.Notify("BoostChanged", fallen);
                // Waits for the chooser to take the new limit while its headcount stays at 10.
                client.RunUntil(() => tab.BeastsMaxHeadcount == 5, "the limit fallen");
                // With 10 beasts chosen over a limit of 5, the attack is expected to be refused,
                // and CanAttack must still be true afterwards.
                tab.Attack();

                // Refused for the beasts, the attack button stays on for the next try
                Assert.True(tab.CanAttack);
            }
        }

        [Fact]
        public void ReinforceAnAlly()
        {
            var city = Cell(KingdomCellObjectType.UserCity);
            var info = Answers.Plain<KingdomCellInfo>();
            // The tapped city's owner is user 2, another player.
            info.CityOwnerInfo = Answers.Plain<UserInfoCropped>();
            info.CityOwnerInfo.UserId = new UserId { Id = 2 };
            using (var client = new JobClient(WithArmy(server =>
            {
                WithObject(12, 11, city)(server);
                // GetKingdomCellInfo answers with that owner.
                server.Answers.Set("GetKingdomCellInfo", info);
            })))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                // UserCityContent's action widget sends a reinforcement, which opens the chooser.
                client.Shown<UserCityAction>(client.Popup<UserCityContent>()).SendReinforcement();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                client.Request<StartReinforcementMarchRequest>("StartReinforcementMarch");
            }
        }

        [Fact]
        public void HeroAttacksAMonster()
        {
            var monster = Cell(KingdomCellObjectType.Monster);
            monster.MonsterKindId = 1;
            using (var client = new JobClient(server =>
            {
                // A level-1 monster kind that matches the cell's MonsterKindId of 1.
                server.Answers.Gd.MonsterDescriptors.Add(new MonsterDescriptor { MonsterKindId = 1, MonsterKind = "Wolf", Level = 1, Health = 100, HitEnergy = 10 });
                JobClient.WithFullState(state =>
                {
                    // Energy items, plus boosts for one march and for monster attack level 1;
                    // WithArmy is not used, so the user has no troops.
                    state.Inventory.Items.Add(new InventoryItem(ItemKind.Energy.ToString(), 50));
                    Boost(state, BoostKind.MarchesNumberValue, 1);
                    Boost(state, BoostKind.MonsterAttackLevelValue, 1);
                })(server);
                WithObject(12, 11, monster)(server);
            }))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                // The one-hit attack sends the hero march from the popup, with no army chooser in
                // between.
                client.Shown<AttackMonster>(client.Popup<MapObjectPopupContent>()).OneHitAttack();

                client.Request<StartHeroMarchRequest>("StartHeroMarch");
            }
        }

        [Fact]
        public void CaptureASatelliteCity()
        {
            var satellite = Cell(KingdomCellObjectType.SatelliteCity);
            // The satellite's data, with id 1; the next test leaves the data out.
            satellite.SatelliteData = new SatelliteData { SatelliteId = 1 };
            using (var client = new JobClient(WithArmy(WithObject(12, 11, satellite))))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                // The satellite popup's own Capture opens the chooser.
                client.Popup<SatelliteContent>().Capture();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                Assert.Equal(12, client.Request<StartArmyMarchRequest>("StartArmyMarch").ArmyChars.Destination.X);
            }
        }

        [Fact]
        public void ASatelliteCellWithoutSatelliteDataChanges()
        {
            // The satellite cell here has no SatelliteData at all.
            using (var client = new JobClient(WithObject(12, 11, Cell(KingdomCellObjectType.SatelliteCity))))
            {
                OpenMap(client, 12, 11);
                // Five frames let the map settle; the errors logged up to then are the baseline.
                client.Step(5);
                var errors = client.Errors.Count;
                var kingdom = Game.State.MapManager.Context.CurrentKingdom;
                var changed = Cell(KingdomCellObjectType.SatelliteCity);
                changed.ObjectLevel = 2;
                // The same cell with its level raised to 2, pushed as a cell change for the
                // current kingdom.
                client.Server.Notify("KingdomCellChanged", new KingomCellWithLocation { KingdomId = (int) kingdom.KingdomId,
                    Location = new KingdomLocation(12, 11), Object = changed.ToRpcCell(1, null) });
                client.RunUntil(() => kingdom.Grid.Get(12, 11).Data.ObjectLevel == 2, "the cell changed");
                client.Step(5);

                // Skip(errors) leaves out the baseline, so only errors logged after the change
                // fail the test.
                Assert.Empty(client.Errors.Skip(errors));
            }
        }

        [Fact]
        public void SeeTheRuinsPhase()
        {
            var ruins = Cell(KingdomCellObjectType.PassiveRuins);
            ruins.RuinsData = Answers.Plain<PassiveRuinsData>();
            // Ruins in the phase of generating reinforcements.
            ruins.RuinsData.PassiveRuinState = (int) PassiveRuinState.GeneratingReinforcements;
            using (var client = new JobClient(server =>
            {
                // Ruin characteristics for level 1, with refresh and decline both set to 60
                // minutes.
                server.Answers.Gd.RuinChars.Add(new RuinsChars { Level = 1, RefreshInMinutes = 60, DeclineInMinutes = 60, ShowLootId = "" });
                WithObject(12, 11, ruins)(server);
            }))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                var popup = client.Popup<RuinsContent>();

                // Once the popup shows, its bound CurrentTime must not be zero.
                Assert.NotEqual(0L, JobClient.Bound(popup, "CurrentTime"));
            }
        }

        [Fact]
        public void BackToTheCitadelsPopupOnceTheCitadelIsGone()
        {
            using (var client = new JobClient(WithObject(12, 11, Cell(KingdomCellObjectType.NpcCitadel))))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                // Joint attack without an alliance: the popup saying why, over the citadel's
                client.Popup<NpcCitadelContent>().JointAttack();
                // Popup waits for it to become the current controller, on top of the citadel's
                // popup.
                client.Popup<CantOnslaughtContent>();
                // Meanwhile the citadel falls
                var kingdom = Game.State.MapManager.Context.CurrentKingdom;
                // An empty cell is pushed for (12, 11), after which the grid holds nothing there;
                // the wait below checks that.
                var empty = Cell(KingdomCellObjectType.EmptyKingdomCell).ToRpcCell(1, null);
                client.Server.Notify("KingdomCellChanged", new KingomCellWithLocation { KingdomId = (int) kingdom.KingdomId, Location = new KingdomLocation(12, 11), Object = empty });
                client.RunUntil(() => kingdom.Grid.Get(12, 11) == null, "the citadel gone");

                // The baseline of errors, taken before the popup closes.
                var errors = client.Errors.Count;

                // The popup's close button
                Game.UI.Manager.Back();
                // The citadel's popup is current again even though its cell is gone; five frames
                // later there must be no new error.
                client.Popup<NpcCitadelContent>();
                client.Step(5);

                Assert.Empty(client.Errors.Skip(errors));
            }
        }

        [Fact]
        public void RecallAMarch()
        {
            using (var client = new JobClient(WithMarch(ItemKind.CardRecallMarch)))
            {
                Marches(client).DismissMarch();
                // The march row's dismiss opens the recall popup.
                var popup = client.Popup<RecallMarchContent>();
                // The popup has the march's destination cell fetched (the recall reads it); the answer is taken in a frame.
                client.Request<KingdomLocation>("GetSingleObject");
                // The private field _destCell is read by reflection; the card is applied only once
                // the fetched cell is stored there.
                var destCell = typeof(RecallMarchContent).GetField("_destCell", BindingFlags.Instance | BindingFlags.NonPublic);
                client.RunUntil(() => destCell.GetValue(popup) != null, "the destination cell");
                // The recall card's Apply button
                client.Shown<GenericItemWidget>(popup).Apply();

                // The recall names the user's march.
                Assert.Equal(UserMarch, client.Request<MarchId>("RecallMarch"));
            }
        }

        [Fact]
        public void SpeedUpAMarch()
        {
            using (var client = new JobClient(WithMarch(ItemKind.CardMarchSpeed)))
            {
                Marches(client).BoostMarch();
                // BoostMarch opens the purchase tab, whose item widget applies the speed card.
                client.Shown<GenericItemWidget>(client.Tab<PurchaseShopItemsTab>()).Apply();

                var boost = client.Request<BoostMarchRequest>("BoostMarch");
                Assert.Equal(UserMarch, boost.MarchId);
                // The boost names the march, and names the card by its kind's name.
                Assert.Equal(ItemKind.CardMarchSpeed.ToString(), boost.InventoryId);
            }
        }

        [Fact]
        public void ViewMyMarches()
        {
            using (var client = new JobClient(WithMarch(ItemKind.CardMarchSpeed)))
            {
                var row = Marches(client);

                // Bound reads the row's destination text, formatted from (12, 11).
                Assert.Equal("X:12, Y:11", JobClient.Bound(row, "DestinationCellLocation"));
                // The row asks for the march's army state by its id.
                Assert.Equal(UserMarch, client.Request<MarchId>("GetArmyStateInMarch"));
            }
        }

        [Fact]
        public void AMarchsInfoStaysWhenAnotherMarchReturns()
        {
            using (var client = new JobClient(WithMarch(ItemKind.CardMarchSpeed)))
            {
                Marches(client).OpenDetailInfo();
                client.Tab<MarchInfoTab>();
                // Another march of the user's sets out and comes back
                var other = Answers.Plain<MarchInfo>();
                // Another march id for user 1, in process, pushed as a status change.
                other.MarchId = MarchId.GetNewUserMarchId(new UserId { Id = 1 });
                other.MarchState = (int) MarchState.InProcess;
                client.Server.Notify("MarchStatusChanged", other);
                // Frames run until the map context knows that march, and later until it is gone
                // once the march has returned.
                client.RunUntil(() => Game.State.MapManager.Context.UserMarches.GetMarchInfo(other.MarchId) != null, "the other march");
                other.MarchState = (int) MarchState.Returned;
                client.Server.Notify("MarchStatusChanged", other);
                client.RunUntil(() => Game.State.MapManager.Context.UserMarches.GetMarchInfo(other.MarchId) == null, "the other march back");

                // The shown march's info tab must still be current after the other march has
                // returned.
                Assert.IsType<MarchInfoTab>(Game.UI.Manager.GetCurrentTab());
                // The march shown comes back: its window closes
                var march = Answers.Plain<MarchInfo>();
                march.MarchId = UserMarch;
                march.MarchState = (int) MarchState.Returned;
                client.Server.Notify("MarchStatusChanged", march);
                // When the shown march itself returns, its window must close.
                client.RunUntil(() => !(Game.UI.Manager.GetCurrentTab() is MarchInfoTab), "the march's window closed");
            }
        }

        [Fact]
        public void AttackACityFromTheWatchtower()
        {
            // WithTownNearby is the inner callback and Watchtower the state change.
            using (var client = new JobClient(WithArmy(WithTownNearby, Watchtower)))
            {
                OpenMap(client);
                client.Hud<NavigationUI>().OpenWatchtowerNavigation();
                // The city's row in the navigator's list
                client.Shown<WatchtowerItemCity>(client.Tab<Watchtower_NavigatorTab>().GetComponentInChildren<InfiniteScroll>()).Attack();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                // The march must head for the found city's column, 200.
                Assert.Equal(200, client.Request<StartArmyMarchRequest>("StartArmyMarch").ArmyChars.Destination.X);
            }
        }

        [Fact]
        public void SeeIncomingAttacks()
        {
            var attack = Answers.Plain<IncomingAttackData>();
            // The attacker's march id is one of user 2's.
            attack.IncomingMarchId = MarchId.GetNewUserMarchId(new UserId { Id = 2 });
            attack.MarchKind = (int) MarchKind.ArmyMarch;
            attack.AttackerInfo = Answers.Plain<UserInfoCropped>();
            var attacks = Answers.Plain<IncomingAttacksList>();
            attacks.IncomingAttacks.Add(attack);
            using (var client = new JobClient(server => server.Answers.Set("GetIncomingMarches", attacks)))
            {
                // The town's bottom panel opens the list of incoming attacks.
                client.Hud<TownBottomUIPanel>().OnIncomingAttacksClick();

                // One row must show in the list's items container.
                client.Shown<IncomingAttackItem>(client.Tab<IncomingAttackListTab>().ItemsContainer);
            }
        }

        [Fact]
        public void RemoveABookmarkFromTheList()
        {
            var marker = Answers.Plain<KingdomMarker>();
            marker.Location = new KingdomLocation(12, 11);
            // A green bookmark at (12, 11).
            marker.Type = KingdomMarkerType.Green;
            var markers = Answers.Plain<KingdomMarkersList>();
            markers.Markers.Add(marker);
            using (var client = new JobClient(server => server.Answers.Set("GetMarkers", markers)))
            {
                OpenMap(client);
                client.Hud<NavigationUI>().ShowMarkers();
                // The bookmark's row in the list, and its remove button
                client.Shown<Kingdom_MarkersTabItem>(client.Tab<Kingdom_MarkersTab>()).RemoveMarker();

                var removed = client.Request<KingdomLocation>("DeleteMarker");
                // Both coordinates are compared at once, as a pair of ints.
                Assert.Equal(new[] { 12, 11 }, new[] { removed.X, removed.Y });
            }
        }

        [Fact]
        public void FilterTheWatchtowerNavigator()
        {
            using (var client = new JobClient(server =>
            {
                WithTownNearby(server);
                // Watchtower goes in through WithFullState alone, with no army.
                JobClient.WithFullState(Watchtower)(server);
            }))
            {
                OpenMap(client);
                client.Hud<NavigationUI>().OpenWatchtowerNavigation();
                client.Tab<Watchtower_NavigatorTab>().LocationTypeFilterClick();
                // The farmlands row of the location types, its toggle switched on
                var popup = client.Popup<ToggleListSelectorContent>();
                // The toggle is picked by the farmlands value used as an index, so the toggles
                // under the popup must come in the enum's order.
                var farmlands = popup.GetComponentsInChildren<UnityEngine.UI.Toggle>()[(int) ELocationType.Farmlands];
                // The toggle is switched on and then handed to SelectValue, as a tap would do
                // both.
                farmlands.isOn = true;
                popup.SelectValue(farmlands);

                // Farmlands must be searched as food generators.
                client.RunUntil(() => client.Requests<WatchTowerRequest>("GetWatchTowerObjects").Any(r =>
                    r.GeneratorKind == (int) KingdomCellGeneratorType.FoodGenerator), "the farmlands searched");
            }
        }

        [Fact]
        public void SeeTheCountdownOfMyMarchBackFromAWatchtowerTown()
        {
            using (var client = new JobClient(server =>
            {
                WithTownNearby(server);
                JobClient.WithFullState(state =>
                {
                    Watchtower(state);
                    // The march comes back from the found city at (200, 500), with an hour left.
                    MarchBackFrom(state, 200, 500);
                })(server);
            }))
            {
                OpenMap(client);
                client.Hud<NavigationUI>().OpenWatchtowerNavigation();
                var row = client.Shown<WatchtowerItemCity>(client.Tab<Watchtower_NavigatorTab>().GetComponentInChildren<InfiniteScroll>());
                // The row's timer text, found by child name.
                var timer = row.transform.FindChild("_textMarchTimer").GetComponent<UnityEngine.UI.Text>();

                // The seconds left, as minutes and seconds
                client.RunUntil(() => timer.text.Contains(":"), "the march's countdown shown");
            }
        }

        [Fact]
        public void SeeObjectsOnTheMinimap()
        {
            using (var client = new JobClient(WithTownNearby))
            {
                OpenMap(client);
                // The navigation panel opens the minimap tab.
                client.Hud<NavigationUI>().OpenMinimap();

                var map = client.Tab<MiniMapTab>();
                // Looks for an object at column 200 marked as a watchtower find, which is the city
                // that WithTownNearby answers.
                client.RunUntil(() => map.GetComponentsInChildren<MiniMapObject>().Any(o => o.Info.location.X == 200 && o.Info.isWatchTowerObject),
                    "the city found by the watchtower shown");
            }
        }

        [Fact]
        public void MigrateToAnotherKingdom()
        {
            var kingdom = Answers.Plain<KingdomInfoCropped>();
            // One other kingdom, with id 2.
            kingdom.KingdomId = 2;
            var kingdoms = Answers.Plain<KingdomsList>();
            kingdoms.List.Add(kingdom);
            using (var client = new JobClient(server =>
            {
                server.Answers.Set("GetKingdomsList", kingdoms);
                // Nothing blocks the move (KingdomMigrationUtils): the kingdom has room and the player a teleport card
                server.Answers.Gd.Consts.Find(c => c.Key == "MaxKingdomPopulationForMigration").Value = "1";
                // A card for moving to a different kingdom in the inventory.
                JobClient.WithFullState(state => state.Inventory.Items.Add(new InventoryItem(ItemKind.CardMoveToDifferentKingdom.ToString(), 1)))(server);
            }))
            {
                // KingdomsListButtonController.OpenKingdomsList
                Game.UI.GetTab(WindowId.KingdomsList).Open();
                // The kingdom's row in the list, and its info button
                client.Shown<GenericKingdomInfoWidget>(client.Tab<KingdomsListTab>().GetComponentInChildren<InfiniteScroll>()).ShowKingdomInfo();
                // The kingdom's info popup moves the player there.
                client.Popup<KingdomInfoContent>().GoToKingdom();

                // The move must name kingdom 2.
                Assert.Equal(2, client.Request<KingdId>("MoveToDifferentKingdom").Id);
            }
        }

        [Fact]
        public void CollectTheSatellitesGold()
        {
            var satellites = Answers.Plain<RpcSatelliteList>();
            // One satellite, with id 3.
            satellites.List.Add(new RpcSatelliteData { SatelliteId = 3 });
            using (var client = new JobClient(server => server.Answers.Set("GetAllSatellites", satellites)))
            {
                client.Hud<BottomPanel>().OpenMenu();
                client.Tab<MenuTab>().ShowSatellites();
                client.Tab<SatellitesTab>().CollectAll();

                // Collecting must name that satellite.
                Assert.Equal(3, client.Request<SatelliteId>("ClaimSatelliteGold").Id);
            }
        }

        [Fact]
        public void SeeTheCountdownOfAMarchBackFromALostSatellite()
        {
            var lost = Answers.Plain<LostSatellitesList>();
            var entry = Answers.Plain<LostSatelliteLogData>();
            // A lost satellite at (12, 11), and the user's march on its way back from that same
            // cell, so the lost satellite's row shows the countdown.
            entry.Location = new KingdomLocation(12, 11);
            lost.Data.Add(entry);
            using (var client = new JobClient(server =>
            {
                server.Answers.Set("GetLostSatellites", lost);
                JobClient.WithFullState(state => MarchBackFrom(state, 12, 11))(server);
            }))
            {
                client.Hud<BottomPanel>().OpenMenu();
                client.Tab<MenuTab>().ShowSatellites();
                var row = client.Shown<SatelliteLostedItem>(client.Tab<SatellitesTab>());
                var timer = row.transform.FindChild("_textMarchTimer").GetComponent<UnityEngine.UI.Text>();

                // The seconds left, as minutes and seconds
                client.RunUntil(() => timer.text.Contains(":"), "the march's countdown shown");
            }
        }

        [Fact]
        public void JoinAJointAttack()
        {
            // Another user's (id 2) attack; the user is the alliance's chief and has WithArmy's
            // troops.
            using (var client = new JobClient(WithArmy(server => WithJointAttack(server, 2), Chief)))
            {
                // The first free slot's Join button
                var slot = JointAttack(client).ItemsContainer.GetComponentsInChildren<JointAttack_TabItem>().First();
                // Join on the first slot widget of the attack's tab opens the chooser.
                slot.JoinClick();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                // Joining sends the participation request with the chosen army.
                client.Request<JointAttackParticipantCharacteristics>("ParticipateInJointAttack");
            }
        }

        [Fact]
        public void StartMyJointAttackNow()
        {
            using (var client = new JobClient(server =>
            {
                // The user's own attack (initiator 1), with no army added.
                WithJointAttack(server, 1);
                JobClient.WithFullState(Chief)(server);
            }))
            {
                // The attack's full info tab starts the attack at once.
                JointAttack(client).StartClick();

                client.Request<MelteLio.StrategyX.Common.Api.Void>("StartJointAttackImmediately");
            }
        }

        /// <summary>
        /// An alliance's chief with a shrine of war and an army, and a resource cell of level 15 (which counts as an
        /// alliance's) at 12, 11.
        /// </summary>
        private static Action<Server> JointAttackTarget(Action<Server> more = null)
        {
            var resource = Cell(KingdomCellObjectType.ResourceGenerator);
            resource.GeneratorKind = 1;
            // Level 15, raised from Cell's 1.
            resource.ObjectLevel = 15;
            return WithArmy(server =>
            {
                WithObject(12, 11, resource)(server);
                CityTests.Descriptor(server, BuildingType.ShrineOfWar, BuildingSlotKind.UniqueSlot);
                // The game data's alliance roles let the chief role initiate joint attacks.
                server.Answers.Gd.AllianceRoles.Add(new AllianceRolePermissions { MemberRole = (int) AllianceMemberRole.ChiefRole,
                    AllowedAction = { (int) AllianceManagementActionType.InitiateJointAttackAction } });
                // `more` runs last, after the cell and the shrine, so its answers can replace
                // theirs.
                more?.Invoke(server);
            }, state =>
            {
                Chief(state);
                AllianceTests.Chief(state);
                // Replaces the buildings with the shrine of war alone, in cell 6.
                state.Buildings = new CityBuildings { Buildings = { CityTests.Cell(6, BuildingType.ShrineOfWar, 1) } };
            });
        }

        [Fact]
        public void StartAJointAttack()
        {
            using (var client = new JobClient(JointAttackTarget()))
            {
                OpenMap(client, 12, 11);
                Tap(12, 11);
                // Onslaught opens the delay popup rather than the chooser.
                client.Shown<CaptureAction>(client.Popup<MapObjectPopupContent>()).Onslaught();
                // The second delay's row, its toggle the one on (as the rows' toggle group leaves it)
                var popup = client.Popup<OnslaughtBeginContent>();
                var toggles = popup.GetComponentsInChildren<UnityEngine.UI.Toggle>();
                foreach (var toggle in toggles)
                {
                    // The toggles are set here directly, not through their group, so each one is
                    // set explicitly: the second on, all the rest off.
                    toggle.isOn = toggle == toggles[1];
                }
                popup.OnSelectClick();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                // The second delay must be twenty minutes.
                Assert.Equal(JointAttackStartSpan.In20Minutes, client.Request<JointAttackRequest>("InitiateJointAttack").StartIn);
            }
        }

        [Fact]
        public void AJointAttackOnACellLeftEmptyAimsAtNoUser()
        {
            // The cell first with another user's (2) march on it, then left
            var occupied = Answers.Plain<KingdomCellInfo>();
            occupied.MarchOwnerInfo = Answers.Plain<UserInfoCropped>();
            occupied.MarchOwnerInfo.UserId = new UserId { Id = 2 };
            using (var client = new JobClient(JointAttackTarget(server => server.Answers.Set("GetKingdomCellInfo", occupied))))
            {
                OpenMap(client, 12, 11);
                // Two rounds; before the second, the cell info answers that no march owner is on
                // the cell.
                for (var attack = 1; attack <= 2; attack++)
                {
                    if (attack == 2)
                    {
                        // A bare cell info: nobody's march is on the cell now.
                        client.Server.Answers.Set("GetKingdomCellInfo", Answers.Plain<KingdomCellInfo>());
                    }
                    Tap(12, 11);
                    client.Shown<CaptureAction>(client.Popup<MapObjectPopupContent>()).Onslaught();
                    client.Popup<OnslaughtBeginContent>().OnSelectClick();
                    var tab = ArmyChooser(client);
                    tab.ChooseAll();
                    tab.Attack();
                    // Each round waits for its own request: one after the first round, two after
                    // the second.
                    client.RunUntil(() => client.Requests<JointAttackRequest>("InitiateJointAttack").Length == attack, "joint attack " + attack);
                    // It also waits for every window to close, so the next tap starts from the
                    // map.
                    client.RunUntil(() => Game.UI.Manager.GetCurrentController() == null, "the UI closed after the attack");
                }

                var requests = client.Requests<JointAttackRequest>("InitiateJointAttack");
                // The first attack aims at user 2, and the second has no target user at all.
                Assert.Equal(2L, requests[0].TargetId.UserId.Id);
                Assert.Null(requests[1].TargetId.UserId);
            }
        }

        [Fact]
        public void SpendArmyOnACampaignNpc()
        {
            var campaign = QuestsAndEventsTests.Campaign(CampaignItemStatus.CI_Started, CampaignItemStatus.CI_Started);
            // The first active quest is made a quest of sending reinforcement to an npc.
            campaign.CurrentChapter.CurrentAct.ActiveQuests[0].Descriptor.QuestKind = (int) CampaignQuestKindEnum.Q_SendReinforcementToNpc;
            var npc = Answers.Plain<CampaignNpcLocationResponse>();
            // The quest's npc stands at (12, 11), returned for GetNpcLocationForQuest.
            npc.Location = new KingdomLocation(12, 11);
            using (var client = new JobClient(WithArmy(server =>
            {
                server.Answers.Set("GetCampaignState", campaign);
                server.Answers.Set("GetNpcLocationForQuest", npc);
            })))
            {
                // TownTopUIPanel.OpenCampaign, then the quest's action button
                client.Shown<CampaignQuestItem>(client.Open<CampaignActTab>(WindowId.Campaign)).ActionButtonClick();
                var tab = ArmyChooser(client);
                tab.ChooseAll();
                tab.Attack();

                // The quest's 10 points still missing cap the army
                var spent = client.Request<CampaignActOrQuestWithArmyRequest>("DoCampaignActionWithArmy");
                Assert.Equal(7, spent.QuestId.Id);
                // Of the 110 troops that WithArmy gives, only 10 are sent.
                Assert.Equal(10UL, spent.ArmyState.Count);
            }
        }
    }
}
