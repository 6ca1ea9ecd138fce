/*
 * Drives the client's start, its login screen and its account screens through a fresh JobClient
 * per test, then checks the calls the in-process game server recorded. A test sets server answers
 * in a callback that the JobClient constructor runs before the server starts, so the start already
 * sees them. Tests that act on the login screen pass false and call ToCity themselves. The private
 * helpers Accounts, Row and PlatformRow reach the linked accounts tab and build its rows by hand,
 * because the tests call the rows' handlers directly.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Settings;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.System.Scripts.Components;
using GameServer;
using MelteLio.StrategyX.Client.System.Scripts.Components.GUI.PopupComponents;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Joins the "Engine" collection, which turns off parallel runs, because every test here drives
    /// the same static engine loop, scenes and PlayerPrefs.
    /// </summary>
    [Collection("Engine")]
    public class LoginTests
    {
        [Fact]
        public void StartTheGame()
        {
            using (var client = new JobClient())
            {
                // The start's first four calls must come in exactly this order; Take(4) leaves out
                // whatever the city's managers ask for once they initialise, and Assert.Equal
                // compares the two sequences element by element.
                Assert.Equal(new[] { "Register", "Login", "GetCurrentGD", "GetFullState" },
                    client.Server.Answers.Calls.Select(c => c.Name).Take(4));
                // Request waits for a Login call and returns its last request; the only login of
                // this run must carry "token-1".
                Assert.Equal("token-1", client.Request<LoginRequest>("Login").Token);
            }
        }

        /// <summary>
        /// The login answer carries a licence newer than the one the user approved.
        /// </summary>
        private static void NewerLicence(Server server)
        {
            // The default Login answer is made for a given request, so it is built for one
            // carrying the token that the default Register answer hands out.
            var token = ((RegistrationResponse) server.Answers.Default("Register")).Token;
            var login = (LoginResponse) server.Answers.Default("Login", new LoginRequest { Token = token });
            // A current version of 2 makes the login answer offer a licence the fresh install has
            // not approved; AcceptTheLicence expects this same 2 back.
            login.LicenseAgreementVersion.Current = 2;
            server.Answers.Set("Login", login);
        }

        [Fact]
        public void AcceptTheLicence()
        {
            // With toCity false the constructor returns once scene 0 is asked for, so the start
            // waits at the licence popup until the test answers it.
            using (var client = new JobClient(NewerLicence, false))
            {
                client.LoginPopup<LicenseConsentContent>().OnAgreeClick();

                // The approval carries the version from the login answer; ToCity then checks that
                // the start goes on to the city after it.
                Assert.Equal(2, client.Request<ApproveLicenseAgreementRequest>("ApproveLicenseAgreement").Version);
                client.ToCity();
            }
        }

        [Fact]
        public void DeclineTheLicenceQuits()
        {
            using (var client = new JobClient(NewerLicence, false))
            {
                client.LoginPopup<LicenseConsentContent>().OnBackClick();

                // The quit may come in a later frame, so frames run until EngineLoop reports it
                // rather than asserting at once.
                client.RunUntil(() => EngineLoop.QuitRequested, "the quit");
                // Declining must send no approval at all.
                Assert.Empty(client.Requests<ApproveLicenseAgreementRequest>("ApproveLicenseAgreement"));
            }
        }

        [Fact]
        public void AskWhyTheLoginFailed()
        {
            // Answers.Plain gives a bare response; only its result is set, to a failed ack
            // carrying the banned error id.
            var banned = Answers.Plain<LoginResponse>();
            banned.LoginResult = new BoolAck(false, ErrorMessageId.UserIsBanned);
            using (var client = new JobClient(server => server.Answers.Set("Login", banned), false))
            {
                client.LoginPopup<LoginResponseContent>().AskQuestion();

                // Single fails unless exactly one URL was opened; JobClient's log hook strips the
                // "Application.OpenURL: " prefix, and the URL must hold "E:" followed by the error
                // id's numeric value.
                Assert.Contains("E:" + (int) ErrorMessageId.UserIsBanned, client.OpenedUrls.Single());
            }
        }

        [Fact]
        public void ReconnectAfterTheConnectionDrops()
        {
            using (var client = new JobClient())
            {
                // Stopping the server drops the client's connection.
                client.Server.Stop();
                // The drop restarts the game on the login screen, whose own reconnect finds the server still down.
                client.RunUntil(() => client.Errors.Any(e => e.StartsWith("Connection refused")), "the reconnect refused");
                // The server is started again before the retry, so the reconnect can get through.
                client.Server.Start();
                // The failure popup's retry button
                client.LoginPopup<LoginPopups>().TryReconnect(client.LoginPopup<LoginResponseContent>().gameObject);
                client.ToCity();

                // Two logins: the first start's and the one after the reconnect.
                Assert.Equal(2, client.Requests<LoginRequest>("Login").Length);
            }
        }

        [Fact]
        public void DebugLoginWithATokenKeepsItInTheHistory()
        {
            // Set inside the constructor's callback, which runs before the using body, so the
            // token is known by the time the test types it.
            string token = null;
            using (var client = new JobClient(server =>
            {
                token = ((RegistrationResponse) server.Answers.Default("Register")).Token;
                // The constructor clears PlayerPrefs before it runs this callback, so this setting
                // survives into the start and the debug login popup shows.
                PlayerPrefs.SetInt(typeof(SettingsManager).FullName + ":ShowDebugLoginWnd", 1);
            }, false))
            {
                var debugLogin = client.LoginPopup<DebugLoginContent>();
                // The token typed into its field
                debugLogin.SavedLoginToken = token;
                debugLogin.Login();

                // The typed token, not a freshly registered one, goes out on Login.
                Assert.Equal(token, client.Request<LoginRequest>("Login").Token);
                client.ToCity();
                // There is no Register call at all: logging in with a given token skips
                // registration.
                Assert.Empty(client.Requests<RegistrationRequest>("Register"));

                // Back on the login screen (a restart), its history button: the login's row
                Game.Root.RestartGame();
                // The restart brings the login screen back, and the PlayerPrefs setting still
                // shows the debug login popup there.
                client.LoginPopup<DebugLoginContent>().OpenHistory();
                // Shown waits for a row of the history list, and Bound reads its Token through the
                // binder's getter, so the row must hold the token used before the restart.
                var row = client.Shown<DebugLoginHistoryItem>(client.LoginPopup<DebugLoginHistoryContent>());
                Assert.Equal(token, JobClient.Bound(row, "Token"));
            }
        }

        /// <summary>
        /// MenuTab.ShowAccount: the account window's linked accounts tab.
        /// </summary>
        private static SocialAccountsTab Accounts(JobClient client)
        {
            // The menu opens first, then its account entry; each Tab call runs frames until that
            // tab is current and shown.
            client.Hud<BottomPanel>().OpenMenu();
            client.Tab<MenuTab>().ShowAccount();
            return client.Tab<SocialAccountsTab>();
        }

        /// <summary>
        /// The accounts list's row of the account: what the list's binder (in the prefab) makes for each account and has
        /// the tab set up.
        /// </summary>
        private static SocialServiceItemWidget Row(SocialAccountsTab tab, SocialLinkInfo account)
        {
            // The row is parented to the tab with worldPositionStays false, so it takes the tab's
            // space rather than keeping its own.
            var row = new GameObject("Row").AddComponent<SocialServiceItemWidget>();
            row.transform.SetParent(tab.transform, false);
            tab.SetupSocialCollection(row.gameObject, account, true);
            return row;
        }

        /// <summary>
        /// The accounts list's row of the platform's service, offered beside Facebook while not linked.
        /// </summary>
        private static SocialServiceItemWidget PlatformRow(JobClient client)
        {
            var tab = Accounts(client);
            // Reads the tab's bound collection again on each call and takes the first account that
            // is not Facebook; FirstOrDefault gives null while there is none, and RunUntil waits
            // past that.
            System.Func<SocialLinkInfo> platform = () => ((Binding.Collection) JobClient.Bound(tab, "SocialCollection"))
                .Cast<SocialLinkInfo>().FirstOrDefault(a => a.SocialLinkKindId != (int) SocialLinkKind.FB);
            client.RunUntil(() => platform() != null, "the platform's row");
            // platform() is called again here, after the wait, because the lambda keeps no result.
            return Row(tab, platform());
        }

        [Fact]
        public void LinkGooglePlay()
        {
            // The Google Play account is linked to no player yet
            var unlinked = Answers.Plain<LinkedUserResponse>();
            unlinked.Result = new BoolAck(false);
            using (var client = new JobClient(server => server.Answers.Set("CheckGPLinkedAccounts", unlinked)))
            {
                // The platform's row: Google Play on Android
                PlatformRow(client).Link();

                // The link sends the platform's code as its access token.
                Assert.Equal("gp-code-g100001", client.Request<GPRegistrationRequest>("LinkGP").AccessToken);
                // Errors is empty only if nothing logged an error or an exception since the start.
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void OverwriteOrRestoreALinkedFacebookAccount()
        {
            // The Facebook account is linked to another player
            var linked = Answers.Plain<LinkedUserResponse>();
            linked.LinkedUser = Answers.Plain<LinkedUser>();
            // A linked user (id 7) in the check's answer makes the client see a conflict and open
            // SocialLinkConflictContent.
            linked.LinkedUser.UserId = new UserId { Id = 7 };
            using (var client = new JobClient(server => server.Answers.Set("CheckFBLinkedAccounts", linked)))
            {
                var facebook = Row(Accounts(client), new SocialLinkInfo { SocialLinkKindId = (int) SocialLinkKind.FB });
                // Overwrite: the link goes to this player
                facebook.Link();
                // RewriteLinkedData takes the overwrite branch, which must end in LinkFB.
                client.Popup<SocialLinkConflictContent>().RewriteLinkedData();
                Assert.Equal("fb-token-100001", client.Request<FBRegistrationRequest>("LinkFB").AccessToken);

                // Restore: the other player's token is asked for
                facebook.Link();
                // The second Link checks again; waiting for the second answered check keeps the
                // popup lookup from running before that check is answered.
                client.RunUntil(() => client.Requests<object>("CheckFBLinkedAccounts").Length == 2, "the second check");
                client.Popup<SocialLinkConflictContent>().RestoreLinkedData();
                // The restore branch sends the same Facebook token, but on GetLoginTokenForFBUser.
                Assert.Equal("fb-token-100001", client.Request<FBRegistrationRequest>("GetLoginTokenForFBUser").AccessToken);
            }
        }

        [Fact]
        public void UnlinkAnAccount()
        {
            var linked = Answers.Plain<LinkedSocialAccounts>();
            // One Facebook account is already linked, so its row has something to unlink.
            linked.SocialAccsList.Add(new SocialLinkInfo { SocialLinkKindId = (int) SocialLinkKind.FB, SocialAccountId = "fb-1" });
            using (var client = new JobClient(server => server.Answers.Set("GetLinkedSocialAccounts", linked)))
            {
                Row(Accounts(client), linked.SocialAccsList[0]).Unlink();
                // The warning's OK button
                client.Popup<OkContent>().GetComponentInChildren<Button>().onClick.Invoke();

                // The removal names the kind by its int value.
                Assert.Equal((int) SocialLinkKind.FB, client.Request<RemoveSocialAccountRequest>("RemoveSocialAccount").SocialLinkKind);
            }
        }

        [Fact]
        public void RestoreFromGooglePlay()
        {
            string restored = null;
            using (var client = new JobClient(server =>
            {
                // The token of the player the Google Play account is linked to
                var answer = (RegistrationResponse) server.Answers.Default("Register");
                // The default Register answer also answers the restore, so its token is the one
                // the next login must carry.
                restored = answer.Token;
                server.Answers.Set("GetLoginTokenForGPUser", answer);
            }))
            {
                PlatformRow(client).Restore();

                Assert.Equal("gp-code-g100001", client.Request<GPRegistrationRequest>("GetLoginTokenForGPUser").AccessToken);
                // The restart logs in again, with the server's token
                client.RunUntil(() => client.Requests<LoginRequest>("Login").Length == 2, "the login after the restart");
                Assert.Equal(restored, client.Requests<LoginRequest>("Login")[1].Token);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void SeeTheLinkedAccounts()
        {
            using (var client = new JobClient())
            {
                Accounts(client);

                // Request<Void> only waits for the list call, because its request carries nothing
                // to check.
                client.Request<Void>("GetLinkedSocialAccounts");
                // The player's own account, in the tab's user widget
                Assert.Equal(Game.State.StartUserInfo.UserId, client.Request<UserId>("GetUserInfo"));
            }
        }

        [Fact]
        public void QuitTheGame()
        {
            using (var client = new JobClient())
            {
                // UIManager.TryCloseCurrentUIController: the back key with no window open
                Game.UI.OpenPopup(PopupId.ExitGamePopup);
                client.Popup<ExitGameContent>().ExitGame();

                // QuitRequested is asserted with no frames run after ExitGame, so the quit must be
                // asked for within that call.
                Assert.True(EngineLoop.QuitRequested);
            }
        }

        [Fact]
        public void SeeAServerMaintenanceNotice()
        {
            using (var client = new JobClient())
            {
                // The maintenance starts an hour from now, given as UTC ticks.
                var maintenance = new MaintenanceNotification { MaintenanceStartTimeTicks = System.DateTime.UtcNow.AddHours(1).Ticks };
                client.Server.Notify("AddMaintenanceNotification", maintenance);

                // Popup fails the test unless the maintenance popup becomes the current controller
                // within ten seconds.
                client.Popup<ServerMaintenanceContent>();
            }
        }
    }
}
