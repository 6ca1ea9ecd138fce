/*
 * Drives the troop windows through a JobClient: the city's staff tab, training in the barracks and
 * menagerie, dismissal, the hospital's resurrection, healing and healing queue, reinforcements in
 * the garrison and marches garrisoned elsewhere. Setup helpers seed game data (Unit, Trainable)
 * and the full state through JobClient.WithFullState. Each test then presses buttons by calling
 * component methods and checks the named request, the values bound on a tab and that client.Errors
 * stays empty. Several tests then push a server notification and use RunUntil to wait for the
 * state or the rows to change before checking them again. PushedValues is a binder that records
 * what a view pushes to a member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using Binding;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Tests in this xUnit collection never run in parallel, as they all share the static Game
    /// state.
    /// </summary>
    [Collection("Engine")]
    public class TroopsTests
    {
        /// <summary>
        /// The level-1 infantry type every test seeds and compares requests against by Name.
        /// </summary>
        private static readonly CombatUnitType Infantry = new CombatUnitType(CombatUnitKind.Infantry, 1);

        /// <summary>
        /// The march id of user 2's reinforcement; Reinforcement stores it and
        /// SendBackAnAllysReinforcements expects ExpelReinforcements to carry an equal id.
        /// </summary>
        private static readonly MarchId Ally = MarchId.GetNewUserMarchId(new UserId { Id = 2 });

        /// <summary>
        /// The unit in the game data (gold 10 each), and 20 of them in the city.
        /// </summary>
        private static void InfantryInCity(Server server)
        {
            Unit(server, Infantry);
            // WithFullState returns an action on the server, so it is invoked at once with this
            // server.
            JobClient.WithFullState(state => state.UserArmy.CityTroops.Add(new Troop(Infantry, 20)))(server);
        }

        private static void Unit(Server server, CombatUnitType unit)
        {
            // Each unit costs 10 gold and 60 seconds; no other cost is set.
            server.Answers.Gd.CombatUnitRequirements.Add(new CombatUnitDescriptor { UnitType = unit, Gold = 10, TimeInSecs = 60 });
        }

        /// <summary>
        /// The unit in the game data, a training capacity (the boost of the kind) of 100, and the buildings given.
        /// </summary>
        private static void Trainable(Server server, CombatUnitType unit, BoostKind capacity, params BuildingWithCell[] buildings)
        {
            Unit(server, unit);
            // The capacity boost comes from the default provider with value 100; with no buildings
            // passed the city is built from an empty cell list.
            CityTests.City(server, buildings, state => state.Boosts.Boosts.Add(
                new BoostValueWithProvider(new BoostWithProvider(BoostProviderId.GetDefaultBoostProviderId(), capacity), 100)));
        }

        /// <summary>
        /// The troop row of my city's troops: the Troops window (the HUD's troops button), its staff tab.
        /// </summary>
        private static TroopItem CityTroopRow(JobClient client)
        {
            // The Troops window first shows its barracks tab; its tab with index 2 is then opened
            // to reach the staff tab holding the city's troop row.
            client.Hud<BottomPanel>().OpenTroops();
            client.Tab<BarracksUnionTab>();
            Game.UI.GetTab(WindowId.Troops, 2).Open();
            return client.Shown<TroopItem>(client.Tab<StaffUnionTab>());
        }

        [Fact]
        public void ViewMyTroops()
        {
            using (var client = new JobClient(InfantryInCity))
            {
                var row = CityTroopRow(client);
                // The row's parent Staff_TroopsTab holds the bound totals checked below.
                var tab = row.GetComponentInParent<Staff_TroopsTab>();

                Assert.Equal("20", row.Count);
                Assert.Equal("20", JobClient.Bound(tab, "TotalTroopsCountText"));
                Assert.Equal(true, JobClient.Bound(tab, "IsTroopsAvailable"));
                // No reinforcements are seeded here, so this is false while the 20 city troops
                // make IsTroopsAvailable true.
                Assert.Equal(false, JobClient.Bound(tab, "IsReinforcementsAvailable"));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void TrainUnits()
        {
            // Only the train capacity is given here, not any building.
            using (var client = new JobClient(server => Trainable(server, Infantry, BoostKind.TrainCapacityValue)))
            {
                // TroopItem.OpenTrainTab, a unit card of the barracks' troops tab (rows of its list binder)
                Game.UI.GetTab<CombatUnitInfo>(WindowId.CombatUnitInfo, 0).OpenForTrain(Infantry);
                client.Tab<CombatUnitInfo>().Train();

                var request = client.Request<TrainRequest>("TrainUnits");
                Assert.Equal(Infantry.Name, request.UnitType.Name);
                // Train with nothing changed sends an amount of 1.
                Assert.Equal(1UL, request.Amount);
            }
        }

        [Fact]
        public void DismissUnits()
        {
            using (var client = new JobClient(InfantryInCity))
            {
                CityTroopRow(client).OpenWithDismiss();
                client.Tab<CombatUnitInfo>().Dismiss();
                // Dismissal asks for confirmation first; only Accept sends DismissUnits, which
                // reuses TrainRequest with the same amount of 1.
                client.Popup<YesNoContent>().Accept();

                var request = client.Request<TrainRequest>("DismissUnits");
                Assert.Equal(Infantry.Name, request.UnitType.Name);
                Assert.Equal(1UL, request.Amount);
            }
        }

        [Fact]
        public void ViewUnitStats()
        {
            using (var client = new JobClient(InfantryInCity))
            {
                CityTroopRow(client).OpenInfo();

                // The unit info tab reports the unit's Name as its tutorial value.
                Assert.Equal(Infantry.Name, client.Tab<CombatUnitInfo>().GetTutorialValue());
            }
        }

        [Fact]
        public void ViewUnitSkin()
        {
            using (var client = new JobClient(InfantryInCity))
            {
                CityTroopRow(client).OpenSkin();

                // Only the skin tab's opening is checked here.
                client.Tab<CombatUnitSkinTab>();
            }
        }

        [Fact]
        public void TrainBeasts()
        {
            var beast = new CombatUnitType(CombatUnitKind.Beasts, 1);
            using (var client = new JobClient(server =>
            {
                CityTests.Descriptor(server, BuildingType.Menagerie, BuildingSlotKind.InsideCitadel);
                // Beasts need a Menagerie (cell 11) and their own capacity boost,
                // BeastsTrainCapacityValue, instead of the infantry one.
                Trainable(server, beast, BoostKind.BeastsTrainCapacityValue, CityTests.Cell(11, BuildingType.Menagerie, 1));
            }))
            {
                // The Menagerie's beasts tab; what the prefab's list binder does for each of Troops: a card set up by the tab
                var tab = client.Open<Menagerie_TroopsTab>(WindowId.Menagerie, 1);
                // A bare card carrying a TroopItem is handed to SetupTroop as the list binder
                // would hand it; Single requires the tab to list exactly the seeded beast.
                var card = new GameObject("Card").AddComponent<TroopItem>();
                tab.SetupTroop(card.gameObject, tab.Troops.Cast<object>().Single(), true);
                // The card's train button
                card.OpenTrainTab();
                client.Tab<CombatUnitInfo>().Train();

                // Beasts are trained through TrainBeasts, not TrainUnits.
                Assert.Equal(beast.Name, client.Request<TrainRequest>("TrainBeasts").UnitType.Name);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void ResurrectDeadUnits()
        {
            using (var client = new JobClient(server =>
            {
                Unit(server, Infantry);
                JobClient.WithFullState(state => state.UserArmy.DeadTroops.Add(new Troop(Infantry, 10)))(server);
            }))
            {
                // The hospital window's resurrection tab
                var tab = client.Open<Hospital_ResurrectionTab>(WindowId.Hospital, 2);
                var row = client.Shown<Hospital_ResurrectionTabItem>(tab);
                // None of the 10 dead infantry are selected yet.
                Assert.Equal("0/10", JobClient.Bound(tab, "SelectedAndTotalLabel"));
                Assert.Equal(true, JobClient.Bound(tab, "HaveWarriorsForRessurection"));
                // SelectAll then Resurrect sends one troop with all 10 units.
                row.SelectAll();
                tab.Resurrect();

                var troop = Assert.Single(client.Request<MultipleTroopsRequest>("ResurrectDeadUnits").Troops);
                Assert.Equal(Infantry.Name, troop.CombatUnitType.Name);
                Assert.Equal(10UL, troop.Amount);

                // A slider moved, then the army changes: the rows are built anew, with nothing selected
                var slider = new GameObject().AddComponent<UnityEngine.UI.Slider>();
                slider.maxValue = 10;
                slider.value = 4;
                row.OnCountSliderChangeValue(slider);
                Assert.Equal("4/10", JobClient.Bound(tab, "SelectedAndTotalLabel"));
                // Even an empty army change rebuilds the rows; RunUntil waits for a row other than
                // the old one, and the new rows start with nothing selected, so the label falls
                // back to "0/10".
                client.Server.Notify("CityArmyChanged", Answers.Plain<CityArmyChangedNotification>());
                client.RunUntil(() => tab.GetComponentInChildren<Hospital_ResurrectionTabItem>() != row, "the rows built anew");
                Assert.Equal("0/10", JobClient.Bound(tab, "SelectedAndTotalLabel"));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void HealWoundedUnits()
        {
            // The resource path under which the healing tab's prefab is registered.
            const string path = "UIPrefabs/Tabs/Hospital/HospitalHealingTab";
            using (var client = new JobClient(server =>
            {
                Unit(server, Infantry);
                JobClient.WithFullState(state =>
                {
                    state.UserArmy.WoundedTroops.Add(new Troop(Infantry, 20));
                    state.Boosts.Boosts.Add(new BoostValueWithProvider(new BoostWithProvider(BoostProviderId.GetDefaultBoostProviderId(), BoostKind.HospitalCapacityValue), 10));
                })(server);
            }))
            {
                // The hospital window's healing tab, as a prefab holding Hospital_HealingTab (the start program's holds
                // Hospital_HealingTabNew, so its own comes back after)
                var prefab = new GameObject("HospitalHealingTab", typeof(RectTransform));
                // Kept inactive so that adding the component doesn't run its Awake before the
                // prefab is registered.
                prefab.SetActive(false);
                Host.UIPrefabs.Fill(prefab.AddComponent<Hospital_HealingTab>(), 0);
                Resources.Register(path, prefab);
                Hospital_HealingTab tab;
                try
                {
                    tab = client.Open<Hospital_HealingTab>(WindowId.Hospital, 1);
                }
                finally
                {
                    // Runs even if Open throws, so the path gets its own prefab back for later
                    // tests.
                    Host.UIPrefabs.Build(path);
                }
                var row = client.Shown<Hospital_HealingTabItem>(tab);

                // The row's kill button, to free the hospital's space
                row.OnKillClick();
                client.Popup<KillWoundedContent>().OnYesClick();
                var troop = Assert.Single(client.Request<MultipleTroopsRequest>("KillWoundedUnits").Troops);
                Assert.Equal(Infantry.Name, troop.CombatUnitType.Name);
                Assert.Equal(20UL, troop.Amount);

                // Select all (as many as the hospital holds) and heal
                tab.SelectAll();
                tab.Heal();
                troop = Assert.Single(client.Request<MultipleTroopsRequest>("HealUnits").Troops);
                Assert.Equal(Infantry.Name, troop.CombatUnitType.Name);
                Assert.Equal(10UL, troop.Amount);

                // The server moves them from the wounded to the healing: the row counts both, the healing selected
                var change = Answers.Plain<CityArmyChangedNotification>();
                // No notification followed the kill, so the client still holds 20 wounded; this
                // moves 10 to healing: 20 − 10 = 10 wounded plus 10 healing makes AmountToHeal 20,
                // with the 10 healing counted as SelectedToHeal.
                change.Delta.WoundedDelta.Add(new TroopDelta { CombatUnitType = Infantry, Delta = -10 });
                change.Delta.HealingQueueDelta.Add(new TroopDelta { CombatUnitType = Infantry, Delta = 10 });
                client.Server.Notify("CityArmyChanged", change);
                client.RunUntil(() => tab.GetComponentInChildren<Hospital_HealingTabItem>() != row, "the rows built anew");
                // The old row was replaced, so the new one is fetched before reading its amounts.
                row = tab.GetComponentInChildren<Hospital_HealingTabItem>();
                Assert.Equal(20UL, row.AmountToHeal);
                Assert.Equal(10UL, row.SelectedToHeal);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void WatchTheHealingQueue()
        {
            using (var client = new JobClient(server =>
            {
                Unit(server, Infantry);
                // One heal, timer Heal1, with 10 infantry in progress.
                JobClient.WithFullState(state => state.UserArmy.HealingQueues.Add(new AutoHealArmyData { TimerId = new TimerId("Heal1"),
                    InProgress = new ArmyState { Troops = { new Troop(Infantry, 10) } } }))(server);
            }))
            {
                // The hospital window's healing tab
                var tab = client.Open<Hospital_HealingTabNew>(WindowId.Hospital, 1);
                var row = client.Shown<HealingQueueItem>(tab);

                Assert.Equal("10", client.Shown<TroopItem>(row).Count);
                Assert.Equal("1", JobClient.Bound(tab, "InQueue"));
                // Only the leading "10" is checked, the 10 units healing; the capacity after the
                // slash is not.
                Assert.StartsWith("10 / ", (string) JobClient.Bound(tab, "HospitalCapacity"));

                // A second heal starts; then both end and a third starts, in one change: each delta is applied
                HealingQueueChange(client, Healing(HealingQueueChangeKind.HealingQueueAdded, "Heal2"));
                // Waits until the first delta is applied, so the next change starts from the two
                // queued heals Heal1 and Heal2.
                client.RunUntil(() => Game.State.UserArmy.HealingQueue.Count == 2, "the second heal queued");
                HealingQueueChange(client, Healing(HealingQueueChangeKind.HealingQueueRemoved, "Heal1"),
                    Healing(HealingQueueChangeKind.HealingQueueRemoved, "Heal2"), Healing(HealingQueueChangeKind.HealingQueueAdded, "Heal3"));
                client.RunUntil(() => Game.State.UserArmy.HealingQueue.All(q => q.TimerId.Id != "Heal1"), "the first heal ended");
                // Removing Heal1 and Heal2 and adding Heal3 in one change leaves only Heal3, so
                // one row and an InQueue of "1".
                Assert.Equal(new[] { "Heal3" }, Game.State.UserArmy.HealingQueue.Select(q => q.TimerId.Id));
                Assert.Single(tab.GetComponentsInChildren<HealingQueueItem>());
                Assert.Equal("1", JobClient.Bound(tab, "InQueue"));
                Assert.Empty(client.Errors);
            }
        }

        private static HealingQueueDelta Healing(HealingQueueChangeKind kind, string timer)
        {
            // Every queue delta carries 5 infantry in progress, whatever its kind.
            return new HealingQueueDelta { ChangeKind = kind, AssociatedTimerId = new TimerId(timer), InProgress = new ArmyState { Troops = { new Troop(Infantry, 5) } } };
        }

        /// <summary>
        /// The server's notification of a change of the army that holds only the healing queue deltas given.
        /// </summary>
        private static void HealingQueueChange(JobClient client, params HealingQueueDelta[] deltas)
        {
            // Only the healing queue deltas are filled; the other army deltas are left as Plain
            // builds them.
            var change = Answers.Plain<CityArmyChangedNotification>();
            change.Delta.HealingQueuesDeltas.AddRange(deltas);
            client.Server.Notify("CityArmyChanged", change);
        }

        /// <summary>
        /// An ally's reinforcement stationed in my city, as GetStationedReinforcements answers it.
        /// </summary>
        private static void Reinforcement(Server server)
        {
            var entry = Answers.Plain<ReinforcementEntry>();
            entry.ReinforcementId = Ally;
            entry.Army.Troops.Add(new Troop(Infantry, 5));
            // The list holds one entry of 5 infantry under the Ally march id.
            server.Answers.Set("GetStationedReinforcements", new ReinforcementsList { Reinforcements = new List<ReinforcementEntry> { entry } });
        }

        [Fact]
        public void ViewReinforcementsInMyCity()
        {
            using (var client = new JobClient(server =>
            {
                Reinforcement(server);
                // The joint attack boost of 300 is the limit shown after the 5 stationed infantry,
                // as "5/300".
                JobClient.WithFullState(state => state.Boosts.Boosts.Add(new BoostValueWithProvider(
                    new BoostWithProvider(BoostProviderId.GetDefaultBoostProviderId(), BoostKind.TroopsInJointAttackValue), 300)))(server);
            }))
            {
                // The garrison window's reinforcements tab
                var tab = client.Open<Garrison_ReinforcementsTab>(WindowId.Garrison, 1);

                client.Shown<Garrison_TabItem>(tab);
                Assert.Equal("5/300", JobClient.Bound(tab, "ProgressText"));
                Assert.Empty(client.Errors);
            }
        }

        /// <summary>
        /// The reinforcement of 5 infantry an ally (the user of the id) stations in my city.
        /// </summary>
        private static ReinforcementEntry Infantry5From(long ally)
        {
            var entry = Answers.Plain<ReinforcementEntry>();
            entry.ReinforcementId = MarchId.GetNewUserMarchId(new UserId { Id = ally });
            entry.Army.Troops.Add(new Troop(Infantry, 5));
            return entry;
        }

        [Fact]
        public void ViewAlliesReinforcementsAmongMyTroops()
        {
            using (var client = new JobClient(server =>
            {
                InfantryInCity(server);
                // Two allies, users 2 and 3, each with 5 infantry, make the reinforcements total
                // 10; the 20 city troops are not part of it.
                server.Answers.Set("GetStationedReinforcements", new ReinforcementsList { Reinforcements = { Infantry5From(2), Infantry5From(3) } });
            }))
            {
                var tab = CityTroopRow(client).GetComponentInParent<Staff_TroopsTab>();
                Assert.Equal("10", JobClient.Bound(tab, "TotalReinforcementsCountText"));

                // A third ally arrives with the same unit: the list is drawn again, each ally's troops as they were
                var third = Infantry5From(4);
                // The third ally's 5 bring the total to 15, and the same unit type is kept per
                // ally, not merged, so each entry still holds 5.
                client.Server.Notify("ReceivedReinforcementUpdated", new ReinforcementNotification
                    { ReinforcementId = third.ReinforcementId, Action = ReinforcementUpdateActionKind.ReinforcementArrived, Data = third });
                client.RunUntil(() => Game.State.ReinforcementManager.StationedReinforcementsList.Count == 3, "the third ally's reinforcement");
                Assert.Equal("15", JobClient.Bound(tab, "TotalReinforcementsCountText"));
                Assert.Equal(new ulong[] { 5, 5, 5 }, Game.State.ReinforcementManager.StationedReinforcementsList.Select(r => r.Army.Troops.Single().Amount));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void SendBackAnAllysReinforcements()
        {
            using (var client = new JobClient(Reinforcement))
            {
                // ShowDetails on the reinforcement's row opens its detail tab, whose send-back
                // button expels it by march id.
                client.Shown<Garrison_TabItem>(client.Open<Garrison_ReinforcementsTab>(WindowId.Garrison, 1)).ShowDetails();
                client.Tab<Garrison_ReinforcementDetailTab>().SendBackClick();

                Assert.Equal(Ally, client.Request<MarchId>("ExpelReinforcements"));
            }
        }

        [Fact]
        public void ViewMyTroopsGarrisonedElsewhere()
        {
            var march = Answers.Plain<MarchInfo>();
            // Reinforcing is the march state under which the march is listed as a garrison.
            march.MarchState = (int) MarchState.Reinforcing;
            using (var client = new JobClient(server =>
            {
                CityTests.Descriptor(server, BuildingType.Staff, BuildingSlotKind.InsideCitadel);
                CityTests.City(server, new[] { CityTests.Cell(2, BuildingType.Staff, 1) }, state => state.Marches.Add(march));
            }))
            {
                // MarchesGarrisonController.OpenStaffGarrisonTab, with the tab's list binder (its rows then ask
                // GetArmyStateInMarch)
                var tab = Game.UI.GetTab<Staff_GarrisonTab>(WindowId.Staff, 3);
                // The binder is attached before Open so it receives the values pushed when the tab
                // shows.
                var garrisons = PushedValues.On(tab, "Garrisons");
                tab.Open();
                client.Tab<Staff_GarrisonTab>();

                // The march is among the garrisons pushed to the binder once the tab shows
                var shown = Assert.Single(Assert.IsType<Collection>(garrisons.Last).Cast<MarchInfo>());
                Assert.Equal(march.MarchId, shown.MarchId);
                Assert.Empty(client.Errors);
            }
        }

        /// <summary>
        /// A binder as a prefab holds one: the last value of the view's member pushed to it.
        /// </summary>
        internal class PushedValues : ABinder
        {
            /// <summary>
            /// Filled by ABinder's Init in Awake; Bind calls it to read the member's current value.
            /// </summary>
            private Func<object> _getter;

            public object Last { get; private set; }

            /// <summary>
            /// A binder of the member under the view, bound once the view shows.
            /// </summary>
            public static PushedValues On(APropertyBindableBehaviour view, string member)
            {
                // The holder stays inactive while the private fields are set, so Awake, which
                // calls Init, sees _target and _path already in place.
                var holder = new GameObject(member);
                holder.SetActive(false);
                var binder = holder.AddComponent<PushedValues>();
                // ABinder's target view and member path are private, so they are set through
                // reflection.
                typeof(ABinder).GetField("_target", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(binder, view);
                typeof(ABinder).GetField("_path", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(binder, member);
                holder.transform.SetParent(view.transform, false);
                // Once active under the view, the holder wakes when it is active in the hierarchy,
                // which waits until the view is active.
                holder.SetActive(true);
                return binder;
            }

            protected override void Bind(bool init)
            {
                // Each push overwrites Last, whatever the init flag, so only the latest value is
                // kept.
                Last = _getter();
            }

            private void Awake()
            {
                Init(ref _getter, true);
            }
        }
    }
}
