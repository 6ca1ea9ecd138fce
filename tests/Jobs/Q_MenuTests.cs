using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Core.Settings;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class Q_MenuTests
    {
        /// <summary>
        /// BottomPanel.OpenMenu: the main menu.
        /// </summary>
        private static MenuTab Menu(JobClient client)
        {
            client.Hud<BottomPanel>().OpenMenu();
            return client.Tab<MenuTab>();
        }

        [Fact]
        public void Q1_TurnTheMusicOff()
        {
            using (var client = new JobClient())
            {
                Menu(client).ShowSettings();
                // The music toggle's binding
                client.Tab<SettingsUIController>().IsMusicOn = false;

                Assert.Equal(0, PlayerPrefs.GetInt(typeof(SettingsManager).FullName + ":IsMusicOn"));
            }
        }

        [Fact]
        public void Q3_NoPushesAtNight()
        {
            var preferences = NotificationPreferences.GetDefault();
            preferences.SendAtNight = true;
            using (var client = new JobClient(server => server.Answers.Set("GetNotificationPreferences", preferences)))
            {
                Menu(client).ShowSettings();
                client.Tab<SettingsUIController>().ShowPushMessagesTab();
                var push = client.Tab<PushNotificationsUIController>();
                client.RunUntil(() => !push.IsNightModeOn, "the server's preferences shown");
                push.IsNightModeOn = true;
                push.OnBackClick();

                Assert.False(client.Request<NotificationPreferences>("SetNotificationPreferences").SendAtNight);
            }
        }

        [Fact]
        public void Q4_ReadTheTermsOfUse()
        {
            using (var client = new JobClient())
            {
                Menu(client).ShowAccount();
                client.Tab<SocialAccountsTab>();
                client.SelectTab<PrivacyTab>().OpenTermsOfUse();

                Assert.Equal(SettingsHelper.TermsOfUseLink, client.OpenedUrls.Single());
            }
        }

        [Fact]
        public void Q5_ReadAHelpArticle()
        {
            using (var client = new JobClient(server => server.Answers.Gd.HelpEntries.AddRange(new[]
            {
                new HelpEntry { Item = "Basics", Parent = "" },
                new HelpEntry { Item = "City", Parent = "Basics", IsArticle = true }
            })))
            {
                Menu(client).ShowHowToPlay();
                client.Shown<HelpItem>(client.Tab<HelpTab>()).OpenHelpInfoTab();

                Assert.Equal("City", client.Tab<HelpInfoTab>().HeaderText);
            }
        }

        [Fact]
        public void Q6_MailTheSupport()
        {
            using (var client = new JobClient())
            {
                Menu(client).ShowHelp();
                client.Popup<HelpContent>().MailTo();

                Assert.StartsWith("mailto:" + SettingsHelper.SupportMail, client.OpenedUrls.Single());
                Assert.Contains("U:1,", client.OpenedUrls.Single());
            }
        }

        [Fact]
        public void Q7_AddSkillPointsWithACheat()
        {
            using (var client = new JobClient(server =>
            {
                // A server with cheats, which shows the menu's debug entry
                var token = ((RegistrationResponse) server.Answers.Default("Register")).Token;
                var login = (LoginResponse) server.Answers.Default("Login", new LoginRequest { Token = token });
                login.ServerVersion.Capabilities.Add("CHEATS");
                server.Answers.Set("Login", login);
            }))
            {
                Menu(client).ShowDebugSettings();
                client.Tab<DebugSettingsTab>().AddHeroSkillPoints();

                var items = client.Request<LootBag>("Cheat_AddToInventory").Items;
                Assert.Equal(new[] { ItemIds.HeroSkillPoints.Str, ItemIds.HeroInvaderSkillPoints.Str }, items.Select(i => i.Itemid));
            }
        }

        [Fact]
        public void Q8_OpenTheMenuFromTheHud()
        {
            using (var client = new JobClient())
            {
                Menu(client);

                Assert.False(client.Hud<BottomPanel>().gameObject.activeInHierarchy);
            }
        }
    }
}
