/*
 * Drives the client's alliance hall screens against a scripted Server. Halls sets up the user, the
 * alliance and the one hall, and its more hook adds answers such as the hall's storage from
 * Storing or game-data constants from Const. Each test opens the hall list through HallRow, moves
 * through the info and tab windows, and checks what the widgets bind or the request the client
 * sent. The tests are in the Engine collection, so xUnit runs them one at a time with the other
 * tests in it.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class AllianceHallTests
    {
        /// <summary>
        /// The user, an alliance's chief with 100 infantry and one march, and the kingdom's one hall (id 4), held by
        /// the user's alliance (the plain one) unless by another's, its shields up if asked; more answers if given.
        /// </summary>
        internal static Action<Server> Halls(bool mine = true, Action<Server> more = null, bool shieldsUp = false)
        {
            var hall = Answers.Plain<AllianceHallEssentialInfo>();
            hall.AllianceHallKindState = shieldsUp ? (int) AllianceHallState.ShieldsUp : 0;
            hall.Info.HallId.KingdomId = 1;
            hall.Info.HallId.Id = 4;
            hall.Info.AllianceInfoCropped = Answers.Plain<AllianceInfoCropped>();
            // Alliance id 0 marks the user's own alliance and 5 another, and the same id is set as
            // the one that captured the hall.
            hall.Info.AllianceInfoCropped.AllianceId.Id = mine ? 0 : 5;
            hall.Info.CapturedBy = hall.Info.AllianceInfoCropped.AllianceId;
            var halls = new AllAllianceHalls();
            halls.Infos.Add(hall);
            return AllianceTests.InAlliance(AllianceMemberRank.Chief, server =>
            {
                server.Answers.Set("GetAllAllianceHalls", halls);
                if (more != null)
                {
                    more(server);
                }
            }, state =>
            {
                AllianceTests.Chief(state);
                state.UserArmy.CityTroops.Add(new Troop(new CombatUnitType(CombatUnitKind.Infantry, 1), 100));
                // The one march comes from a MarchesNumberValue boost of 1 credited to the citadel
                // in slot 0.
                state.Boosts.Boosts.Add(new BoostValueWithProvider(new BoostWithProvider(new BoostProviderId(BuildingType.Citadel, 0),
                    BoostKind.MarchesNumberValue), 1));
            });
        }

        /// <summary>
        /// The hall's storage (GetAHResourceStorage) holding the items.
        /// </summary>
        private static Action<Server> Storing(params InventoryItem[] items)
        {
            var storage = new LootBag();
            storage.Items.AddRange(items);
            // The storage is answered as a loot bag holding the items in the order given.
            return server => server.Answers.Set("GetAHResourceStorage", storage);
        }

        private static Action<Server> Const(string key, string value)
        {
            // The constant must already exist in the game data: it is found by key and only its
            // value is replaced.
            return server => server.Answers.Gd.Consts.Find(c => c.Key == key).Value = value;
        }

        /// <summary>
        /// The hall list as TownTopUIPanel.OpenAllianceHalls opens it, and the hall's row.
        /// </summary>
        private static AllianceHallListTabItem HallRow(JobClient client)
        {
            // The hall list opens through the town HUD, as a player reaches it; with one hall
            // there is one row to find.
            client.Hud<TownTopUIPanel>().OpenAllianceHalls();
            return client.Shown<AllianceHallListTabItem>(client.Tab<AllianceHallListTab>());
        }

        /// <summary>
        /// A field of what the army choice was opened with (its target).
        /// </summary>
        private static T ArmyTarget<T>(JobClient client, string field)
        {
            var data = client.Tab<ChooseArmyTab>().ParentWindow.HistoryData.Data;
            // GetField finds public fields only; a wrong or non-public name gives null, and
            // GetValue then throws.
            return (T) data.GetType().GetField(field).GetValue(data);
        }

        [Fact]
        public void ListTheAllianceHalls()
        {
            using (var client = new JobClient(Halls()))
            {
                // Passes when the list opens and its row is found.
                HallRow(client);
            }
        }

        [Fact]
        public void ViewAnAllianceHall()
        {
            using (var client = new JobClient(Halls()))
            {
                HallRow(client).ShowInfo();

                // The info tab was opened with the hall's info, whose id is 4.
                Assert.Equal(4, ((AllianceHallInfoCropped) client.Tab<AllianceHallInfoTab>().ParentWindow.HistoryData.Data).HallId.Id);
            }
        }

        [Fact]
        public void SeeTheHallsResourcesAndSetItsTax()
        {
            using (var client = new JobClient(Halls(more: server =>
            {
                // The tax may go up to 30 percent; the storage holds 500 food and 300 iron.
                Const("AllianceHallTaxMaxValue", "30")(server);
                Storing(new InventoryItem(ResourceType.Food.ToItemId(), 500), new InventoryItem(ResourceType.Iron.ToItemId(), 300))(server);
            })))
            {
                HallRow(client).ShowInfo();
                client.Tab<AllianceHallInfoTab>();
                var tab = client.SelectTab<AllianceHallResourcesTab>();
                // The rows of food and iron (kinds 1 and 3).
                var food = tab.transform.FindChild("_resourcesWidgets0").GetComponent<GenericBindableWidget>();
                var iron = tab.transform.FindChild("_resourcesWidgets2").GetComponent<GenericBindableWidget>();
                // The counts are read only after the client has run until the food count is bound.
                client.RunUntil(() => JobClient.Bound(food, "Count") != null, "the hall's resources shown");
                Assert.Equal("500", JobClient.Bound(food, "Count"));
                Assert.Equal("300", JobClient.Bound(iron, "Count"));
                // The tax slider's plus.
                tab.GetComponentInChildren<SmartSlider>().Increase();
                // One press of the plus is expected to give 1 percent in the ChangeTax request for
                // hall 4.
                tab.OnSetTaxClick();

                var request = client.Request<ChangeAHTaxRequest>("ChangeTax");
                Assert.Equal(4, request.HallId.Id);
                Assert.Equal(1, request.NewTaxPercent);
                // No client errors may have been raised on the way.
                Assert.Empty(client.Errors);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void TheTaxSliderMovesOnlyWhenTheTaxMayBeSet(bool shieldsUp)
        {
            // The chief, allowed to set the tax, which never changed (no cooldown left); the hall can act only with its
            // shields up.
            using (var client = new JobClient(Halls(shieldsUp: shieldsUp, more: server =>
                server.Answers.Gd.AllianceRoles.Add(new AllianceRolePermissions { MemberRole = (int) AllianceMemberRole.ChiefRole,
                    AllowedAction = { (int) AllianceManagementActionType.SetAHTaxAction } }))))
            {
                HallRow(client).ShowInfo();
                client.Tab<AllianceHallInfoTab>();
                var tab = client.SelectTab<AllianceHallResourcesTab>();

                // Both the set-tax button and the slider follow whether the hall's shields are up.
                Assert.Equal(shieldsUp, (bool) JobClient.Bound(tab, "ShowSetTaxButton"));
                Assert.Equal(shieldsUp, (bool) JobClient.Bound(tab, "IsSliderInteractable"));
            }
        }

        [Fact]
        public void SendTheHallsResourcesToAMember()
        {
            using (var client = new JobClient(Halls(more: server =>
            {
                // The AllianceHallResourceLimit constant is 1000, the same as the slider maximum
                // below.
                Const("AllianceHallResourceLimit", "1000")(server);
                // A hall holding food and iron only.
                Storing(new InventoryItem(ResourceType.Food.ToItemId(), 1000), new InventoryItem(ResourceType.Iron.ToItemId(), 1000))(server);
                // One member, a general with id 42, is the row the aid tab shows and the convoy's
                // receiver.
                AllianceTests.Members(AllianceTests.Member(42, AllianceMemberRank.General))(server);
            })))
            {
                HallRow(client).ShowInfo();
                client.Tab<AllianceHallInfoTab>();
                client.SelectTab<AllianceHallResourcesTab>().OnSendResourcesClick();
                // Send resources opens the member list; helping the shown member opens the
                // resources help tab.
                client.Shown<GenericAllianceMemberWidget>(client.Tab<AllianceHallResourcesAidTab>()).SendResourcesHelp();
                var tab = client.Tab<AllianceHall_ResourcesHelpTab>();
                // The food and iron rows' sliders (their maximum as the rows bind it) moved to 100 and 200.
                var rows = tab.ItemsContainer.GetComponentsInChildren<AllianceHall_ResourcesHelpTabItem>();
                // One slider is reused; its value is set before each handler call, so each row
                // reads its own amount at that moment.
                var slider = new GameObject().AddComponent<Slider>();
                slider.maxValue = 1000;
                slider.value = 100;
                rows[0].OnSliderValueChanged(slider);
                slider.value = 200;
                rows[1].OnSliderValueChanged(slider);
                tab.SendResources();

                // The convoy leaves hall 4 for member 42 with food then iron, in the amounts the
                // rows were given.
                var request = client.Request<StartAHTradeConvoyRequest>("StartAHConvoy");
                Assert.Equal(4, request.From.Id);
                Assert.Equal(42, request.TransferTo.Id);
                Assert.Equal(new[] { ResourceType.Food.ToItemId() + " 100", ResourceType.Iron.ToItemId() + " 200" },
                    request.LootToTransfer.Items.Select(item => item.Itemid + " " + item.Count));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void ReinforceTheHall()
        {
            using (var client = new JobClient(Halls()))
            {
                HallRow(client).ShowInfo();
                client.Tab<AllianceHallInfoTab>();
                // Sending reinforcement first fetches the hall's reinforcements, then opens the
                // army choice as a reinforcing march to hall 4.
                client.SelectTab<AllianceHallReinforcementTab>().SendReinforcement();

                client.Request<GetAHReinforcementsRequest>("GetAHReinforcements");
                Assert.Equal(MarchKind.ReinforcingMarch, ArmyTarget<MarchKind>(client, "Kind"));
                Assert.Equal(4, ArmyTarget<AllianceHallId>(client, "HallId").Id);
            }
        }

        [Fact]
        public void AttackAHallFromTheMap()
        {
            // Here the hall is held by another alliance, id 5.
            using (var client = new JobClient(Halls(mine: false)))
            {
                // UIRoot.OpenMapObject, for a tap on the hall's cell
                Game.UI.OpenPopup(PopupId.AllianceHallPopUp, Game.State.AllianceHallManager.AllianceHalls.Single().Info.HallId);
                // Attack opens the army choice as an army march at hall 4.
                client.Popup<AllianceHallPopUpContent>().Attack();

                Assert.Equal(MarchKind.ArmyMarch, ArmyTarget<MarchKind>(client, "Kind"));
                Assert.Equal(4, ArmyTarget<AllianceHallId>(client, "HallId").Id);
            }
        }
    }
}
