/*
 * Opens profile pages through a JobClient against a scripted server and checks what the client
 * asks for or shows: the own citadel profile, rename and avatar cards, statistics, another
 * player's page and the back navigation between two players. The Profile helper opens the own
 * profile from the town's top panel. Player builds the server's UserStats for an id, and
 * ShowPlayer starts a client answering with them and opens their page. Tests that take a client
 * from ShowPlayer dispose it through their using block.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class ProfileTests
    {
        private static Citadel_ProfileTab Profile(JobClient client)
        {
            client.Hud<TownTopUIPanel>().OpenCitadelProfile();
            return client.Tab<Citadel_ProfileTab>();
        }

        [Fact]
        public void ViewOwnProfile()
        {
            using (var client = new JobClient())
            {
                // Opening the profile is enough to trigger the online time request; the test
                // passes once Request finds it.
                Profile(client);

                client.Request<Void>("GetUserOnlineTime");
            }
        }

        [Fact]
        public void RenameThePlayer()
        {
            using (var client = new JobClient(JobClient.WithFullState(state =>
                state.Inventory.Items.Add(new InventoryItem(ItemKind.CardChangePlayerName.ToString(), 1)))))
            {
                Profile(client).ChangePlayerName();
                var popup = client.Popup<UserChangeNameContent>();
                popup.NameInput = "Aldric";
                // The player's rename card, held: Apply, not Buy
                var card = client.Shown<GenericItemWidget>(popup);
                Assert.False(card.BuyVisible);
                card.Apply();

                Assert.Equal("Aldric", client.Request<ChangeNameRequest>("ChangePlayerName").Name);
            }
        }

        [Fact]
        public void ChangeTheAvatar()
        {
            using (var client = new JobClient(JobClient.WithFullState(state =>
                state.Inventory.Items.Add(new InventoryItem(ItemKind.CardChangePlayerAvatar.ToString(), 1)))))
            {
                Profile(client).ChangeUserpic();
                var popup = client.Popup<UserChangeAvatarContent>();
                // The third avatar of the list, then the card's Apply
                client.RunUntil(() => popup.GetComponentsInChildren<GenericBindableWidget>().Length > 2, "the avatars");
                popup.GetComponentsInChildren<GenericBindableWidget>()[2].Click();
                client.Shown<GenericItemWidget>(popup).Apply();

                // The test expects the id sent to equal the index clicked: the third row, index 2,
                // gives avatar 2.
                Assert.Equal(2u, client.Request<UserAvatarInfo>("ChangePlayerAvatar").Avatar);
            }
        }

        [Fact]
        public void RenameTheCity()
        {
            using (var client = new JobClient(JobClient.WithFullState(state =>
                state.Inventory.Items.Add(new InventoryItem(ItemKind.CardChangeCityName.ToString(), 1)))))
            {
                Profile(client).ChangeCityName();
                var popup = client.Popup<CityChangeNameContent>();
                popup.NameInput = "Eastwatch";
                client.Shown<GenericItemWidget>(popup).Apply();

                Assert.Equal("Eastwatch", client.Request<ChangeNameRequest>("ChangeCityName").Name);
            }
        }

        [Fact]
        public void ViewOwnStatistics()
        {
            // Hero level 7 in the full state is the value the statistics detail must show as the
            // text "7".
            using (var client = new JobClient(JobClient.WithFullState(state => state.Hero.Level = 7)))
            {
                // The statistics tab's header in the citadel window
                Profile(client);
                var tab = client.SelectTab<Citadel_StatisticsTab>();
                // The statistics tab asks the server for the player's statistics before its rows
                // can appear.
                client.Request<Void>("GetMyStatistics");
                // The hero row (the fifth under the military title)
                client.RunUntil(() => tab.ItemsContainer.GetComponentsInChildren<GenericBindableWidget>().Length > 11, "the rows");
                tab.ItemsContainer.GetComponentsInChildren<GenericBindableWidget>()[11].Click();

                // Under the general title: the hero's level first
                var rows = client.Tab<Citadel_StatInfoTab>().ItemsContainer.GetComponentsInChildren<GenericBindableWidget>();
                Assert.Equal("7", JobClient.Bound(rows[1], "Value"));
            }
        }

        private static UserStats Player(long id)
        {
            // The user is active and in kingdom 1, with the id given; the other fields keep the
            // plain defaults.
            var stats = Answers.Plain<UserStats>();
            stats.UserInfo.UserId = new UserId { Id = id };
            stats.UserInfo.IsActive = true;
            stats.UserInfo.KingdomId = 1;
            return stats;
        }

        private static JobClient ShowPlayer(UserStats stats, System.Action<Server> before = null)
        {
            // The GetUserInfoEx answer is set before the optional before action runs, so that
            // action can still replace it.
            var client = new JobClient(server =>
            {
                server.Answers.Set("GetUserInfoEx", stats);
                if (before != null)
                {
                    before(server);
                }
            });
            // RankingUsersTabItem.ShowUserInfo (and the other "show player" buttons)
            stats.UserInfo.ShowInfo();
            client.Tab<PlayerInfoTab>();
            // The client is handed back undisposed; the caller owns it and disposes it.
            return client;
        }

        [Fact]
        public void ViewAnotherPlayersProfile()
        {
            using (var client = ShowPlayer(Player(7)))
            {
                Assert.Equal(7, client.Request<UserId>("GetUserInfoEx").Id);
            }
        }

        [Fact]
        public void BackToAnotherPlayersHero()
        {
            var first = Player(7);
            first.NameInfo.Name = "Brann";
            var second = Player(8);
            second.NameInfo.Name = "Cora";
            using (var client = ShowPlayer(first))
            {
                // The same doll tab instance is used again after the second player opens, so each
                // wait below reads that reused tab.
                var doll = client.SelectTab<Hero_DollTab>();
                client.RunUntil(() => "Brann".Equals(JobClient.Bound(doll, "Name")), "the first player's hero");
                // The answer is switched to the second player before the page is opened for them,
                // so the reload returns their name.
                client.Server.Answers.Set("GetUserInfoEx", second);
                second.UserInfo.ShowInfo();
                client.Tab<PlayerInfoTab>();
                client.SelectTab<Hero_DollTab>();
                client.RunUntil(() => "Cora".Equals(JobClient.Bound(doll, "Name")), "the second player's hero");

                // The window's back button: the first player's page again, on its hero, then its profile
                client.Server.Answers.Set("GetUserInfoEx", first);
                Game.UI.Manager.Back();
                client.Tab<Hero_DollTab>();
                client.RunUntil(() => "Brann".Equals(JobClient.Bound(doll, "Name")), "the first player's hero again");
                // The request count is taken before the profile tab is selected, so the wait below
                // only passes on a new GetUserInfoEx request.
                var asked = client.Requests<UserId>("GetUserInfoEx").Length;
                client.SelectTab<PlayerInfoTab>();
                client.RunUntil(() => client.Requests<UserId>("GetUserInfoEx").Length > asked, "the first player's profile again");
                Assert.Equal(7, client.Request<UserId>("GetUserInfoEx").Id);
            }
        }

        [Fact]
        public void ViewAPlayerTheServerAnswersWithAnother()
        {
            // The server answers with player 8 whatever id is asked, while the page is opened for
            // player 7.
            using (var client = new JobClient(server => server.Answers.Set("GetUserInfoEx", Player(8))))
            {
                // The page's main stats list, bound as its prefab binds it
                var tab = Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo);
                // The recorder is attached before the page opens, so no push to MainStats can be
                // missed.
                var mainStats = TroopsTests.PushedValues.On(tab, "MainStats");
                Player(7).UserInfo.ShowInfo();
                client.Tab<PlayerInfoTab>();
                client.Request<UserId>("GetUserInfoEx");
                // Ten frames give a late push or error time to happen before the assertions.
                client.Step(10);

                // No stats of another player, and nothing read from the stats not loaded
                Assert.Null(mainStats.Last);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void InviteAPlayerToMyAlliance()
        {
            // The before action puts the player in an alliance as its chief, which the invite is
            // made from.
            using (var client = ShowPlayer(Player(7), AllianceTests.InAlliance(AllianceMemberRank.Chief)))
            {
                client.Tab<PlayerInfoTab>().SendInviteToAlliance();

                Assert.Equal(7, client.Request<UserId>("InviteUser").Id);
            }
        }

        [Fact]
        public void BlockAPlayer()
        {
            using (var client = ShowPlayer(Player(7)))
            {
                // The player menu asks for GetUserInfo, so its answer is set before the block
                // button opens the menu.
                client.Server.Answers.Set("GetUserInfo", Player(7).UserInfo);
                client.Tab<PlayerInfoTab>().BlockPlayer();
                var popup = client.Popup<UserMenuContent>();
                // The comment is typed only once the info widget is ready to bind, so loading the
                // player's info cannot overwrite it.
                client.RunUntil(() => popup.GetComponentInChildren<UserInfoWidget>().ReadyForBind, "the player's info");
                JobClient.Type(popup, "BlacklistComment", "spam");
                popup.BanUser();

                Assert.Equal(7, client.Request<BanUserRequest>("BanUser").User.Id);
            }
        }

        [Fact]
        public void OpenThePlayerMenu()
        {
            using (var client = new JobClient())
            {
                // Chat_Message.ShowPlayerMenu
                Game.UI.OpenPopup(PopupId.UserMenuPopup, new UserId { Id = 7 });
                client.Popup<UserMenuContent>();

                Assert.Equal(7, client.Request<UserId>("GetUserInfo").Id);
            }
        }
    }
}
