/*
 * Drives the in-game menu through a JobClient and checks the effect of each action: a stored
 * preference, the current language, a request sent to the scripted server, an opened URL or which
 * HUD panels stay visible. Every test opens the menu through the shared Menu helper, then reaches
 * a settings, account, help or debug tab from it. The tests share the "Engine" collection, so they
 * run one after another. The language test puts the language back to English in a finally block so
 * later tests start in it.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Core.Settings;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class MenuTests
    {
        /// <summary>
        /// BottomPanel.OpenMenu: the main menu.
        /// </summary>
        internal static MenuTab Menu(JobClient client)
        {
            // Opening goes through the bottom panel's button, as a player's tap would, and the
            // menu tab is then fetched from the client, so callers get the live MenuTab.
            client.Hud<BottomPanel>().OpenMenu();
            return client.Tab<MenuTab>();
        }

        [Fact]
        public void TurnTheMusicOff()
        {
            using (var client = new JobClient())
            {
                Menu(client).ShowSettings();
                // The music toggle's binding
                client.Tab<SettingsUIController>().IsMusicOn = false;

                // The setting is read back from PlayerPrefs under the SettingsManager type's full
                // name plus ":IsMusicOn", where off is stored as 0.
                Assert.Equal(0, PlayerPrefs.GetInt(typeof(SettingsManager).FullName + ":IsMusicOn"));
            }
        }

        [Fact]
        public void ChooseTheGameLanguage()
        {
            using (var client = new JobClient())
            {
                // The try wraps every step, so a failing assertion still restores the language in
                // the finally block.
                try
                {
                    Menu(client).ShowSettings();
                    var settings = client.Tab<SettingsUIController>();
                    settings.OnGameLanguageSelect();
                    var popup = client.Popup<GameLanguageSelectorContent>();
                    // The Russian row's toggle (a row for each language the localisation has: English, Russian)
                    var russian = popup.GetComponentsInChildren<Toggle>()[1];
                    // The toggle is set on before SelectValue is given it, so the popup sees the
                    // same state a click would leave, and ApplyLanguage then commits the choice.
                    russian.isOn = true;
                    popup.SelectValue(russian);
                    popup.ApplyLanguage();
                    Assert.Equal("Russian", LocalizationManager.CurrentLanguage);

                    // Opened again, the popup shows the choice (the rows of the first opening go at the frame's end).
                    settings.OnGameLanguageSelect();
                    client.Step();
                    // The second opening's toggles are read only after one Step, so the first
                    // opening's rows are already gone when index 1 is taken.
                    Assert.True(client.Popup<GameLanguageSelectorContent>().GetComponentsInChildren<Toggle>()[1].isOn);
                }
                finally
                {
                    // The language is kept beyond the run; the other tests start in English.
                    LocalizationManager.CurrentLanguage = "English";
                }
            }
        }

        [Fact]
        public void NoPushesAtNight()
        {
            var preferences = NotificationPreferences.GetDefault();
            // With SendAtNight true from the server, the night mode toggle must show off; the two
            // values are inverses, so IsNightModeOn true leads to SendAtNight false.
            preferences.SendAtNight = true;
            using (var client = new JobClient(server => server.Answers.Set("GetNotificationPreferences", preferences)))
            {
                Menu(client).ShowSettings();
                client.Tab<SettingsUIController>().ShowPushMessagesTab();
                var push = client.Tab<PushNotificationsUIController>();
                // Waiting for night mode to read off shows the server's preferences have reached
                // the tab; setting the toggle before that would let the loaded answer overwrite
                // it.
                client.RunUntil(() => !push.IsNightModeOn, "the server's preferences shown");
                push.IsNightModeOn = true;
                // Going back is what sends the changed preferences, so the request is asserted
                // only after OnBackClick.
                push.OnBackClick();

                Assert.False(client.Request<NotificationPreferences>("SetNotificationPreferences").SendAtNight);
            }
        }

        [Fact]
        public void ReadTheTermsOfUse()
        {
            using (var client = new JobClient())
            {
                Menu(client).ShowAccount();
                // The account window's first tab is awaited before switching to the privacy tab,
                // so the switch happens inside an opened window.
                client.Tab<SocialAccountsTab>();
                client.SelectTab<PrivacyTab>().OpenTermsOfUse();

                // Single also asserts that exactly one URL was opened.
                Assert.Equal(SettingsHelper.TermsOfUseLink, client.OpenedUrls.Single());
            }
        }

        [Fact]
        public void ReadAHelpArticle()
        {
            // One root entry with an empty parent and one article under it, so the help list's
            // first shown item leads to the "City" article.
            using (var client = new JobClient(server => server.Answers.Gd.HelpEntries.AddRange(new[]
            {
                new HelpEntry { Item = "Basics", Parent = "" },
                new HelpEntry { Item = "City", Parent = "Basics", IsArticle = true }
            })))
            {
                Menu(client).ShowHowToPlay();
                client.Shown<HelpItem>(client.Tab<HelpTab>()).OpenHelpInfoTab();

                var article = client.Tab<HelpInfoTab>();
                Assert.Equal("City", article.HeaderText);
                // Its <img=NAME/> tags, each picture showing the sprite it names
                var pictures = article.ItemsContainer.GetComponentsInChildren<AsyncImage>().Select(image => (AsyncSprite) typeof(AsyncImage)
                    .GetField("_sprite", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(image));
                Assert.Equal(new[] { "0_hero", "1_hero", "2_hero" }, pictures.Select(sprite => sprite.Name));
            }
        }

        [Fact]
        public void MailTheSupport()
        {
            using (var client = new JobClient())
            {
                Menu(client).ShowHelp();
                client.Popup<HelpContent>().MailTo();

                Assert.StartsWith("mailto:" + SettingsHelper.SupportMail, client.OpenedUrls.Single());
                // Besides the support address prefix, the mailto URL must carry the text "U:1,".
                Assert.Contains("U:1,", client.OpenedUrls.Single());
            }
        }

        [Fact]
        public void AddSkillPointsWithACheat()
        {
            using (var client = new JobClient(server =>
            {
                // A server with cheats, which shows the menu's debug entry
                var token = ((RegistrationResponse) server.Answers.Default("Register")).Token;
                // The default Login answer is built from the default Register answer's token, then
                // given the "CHEATS" capability and stored as the answer for Login.
                var login = (LoginResponse) server.Answers.Default("Login", new LoginRequest { Token = token });
                login.ServerVersion.Capabilities.Add("CHEATS");
                server.Answers.Set("Login", login);
            }))
            {
                Menu(client).ShowDebugSettings();
                client.Tab<DebugSettingsTab>().AddHeroSkillPoints();

                var items = client.Request<LootBag>("Cheat_AddToInventory").Items;
                // The cheat must send both skill point items in this order: hero, then invader
                // hero.
                Assert.Equal(new[] { ItemIds.HeroSkillPoints.Str, ItemIds.HeroInvaderSkillPoints.Str }, items.Select(i => i.Itemid));
            }
        }

        [Fact]
        public void OpenTheMenuFromTheHud()
        {
            using (var client = new JobClient())
            {
                Menu(client);

                Assert.False(client.Hud<BottomPanel>().gameObject.activeInHierarchy);
            }
        }

        [Fact]
        public void OpenTheMenuOnTheWorldMap()
        {
            using (var client = new JobClient())
            {
                client.Hud<BottomPanel>().SwitchState();
                // The menu is opened only after the game has reached the Kingdom state, so the
                // kingdom's HUD is the one in place.
                client.RunUntil(() => Game.Manager.CurrentState == GameState.Kingdom, "the world map");
                Menu(client);

                // The kingdom's top panel (the map navigation) hides with the rest of the HUD
                Assert.False(client.Hud<NavigationUI>().gameObject.activeInHierarchy);
            }
        }
    }
}
