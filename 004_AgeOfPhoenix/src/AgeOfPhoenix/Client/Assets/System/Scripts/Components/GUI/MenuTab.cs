/*
 * Backs a game menu panel whose buttons each open another window, tab or popup through Game.UI,
 * and exposes bindable flags that decide which buttons show. On activation it subscribes to the
 * server's cheat-change event and rebinds all bindings, and on deactivation it unsubscribes, so
 * those two calls must stay paired. The Forge and Workshop buttons fall back to the quest that
 * asks the player to build that building when it isn't built yet. The Campaign button picks its
 * target tab from the tutorial state or from stored window data.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class MenuTab : ATab
    {
        /// <summary>
        /// Read again on every rebind, so it follows the server's cheat support only because
        /// OnCheatsChanged triggers a rebind.
        /// </summary>
        [Binding.Bindable]
        bool ShowDebugInfo { get { return Game.ServerInfo.SupportsCheats; } }

        /// <summary>
        /// The account and help buttons are hidden only in WebGL player builds and shown on every
        /// other platform.
        /// </summary>
        [Binding.Bindable]
        bool ShowAccountButton
        {
            get { return Application.platform != RuntimePlatform.WebGLPlayer; }
        }

        [Binding.Bindable]
        bool ShowHelpButton { get { return Application.platform != RuntimePlatform.WebGLPlayer; } }
        /// <summary>
        /// No moderation event is subscribed here, so this value refreshes only when the tab
        /// rebinds, on activation or on a cheat change.
        /// </summary>
        [Binding.Bindable]
        bool ShowChatModerationButton { get { return Game.State.ModerationManager.IsModerator; } }

        public void Open()
        {
            OpenWindow();
        }

        protected override void ActivateCore(object data)
        {
            // Each activation adds the handler once; without the matching removal in
            // DeactivateCore, repeated activations would stack handlers and rebind several times
            // per change.
            Game.ServerInfo.CheatsChanged += OnCheatsChanged;
            // Bindings are evaluated against current state before the base activation runs, so the
            // flags reflect the latest server and platform values.
            MakeBindReadyAndRebindAll();
            base.ActivateCore(data);
        }

        protected override void DeactivateCore()
        {
            Game.ServerInfo.CheatsChanged -= OnCheatsChanged;
            base.DeactivateCore();
        }

        /// <summary>
        /// The flag argument is ignored because ShowDebugInfo re-reads ServerInfo itself when
        /// rebound.
        /// </summary>
        private void OnCheatsChanged(bool isEnable)
        {
            RebindAll();
        }

        public void ShowHowToPlay()
        {
            Game.UI.GetTab<HelpTab>(WindowId.Help).Open();
        }

        public void ShowHelp()
        {
            Game.UI.OpenPopup(PopupId.HelpPopup);
        }

        public void ShowNews()
        {
            Game.UI.GetTab<NewsTab>(WindowId.News).Open();
        }

        public void ShowSettings()
        {
            Game.UI.GetTab<SettingsUIController>(WindowId.Settings).Open();
        }

        public void ShowDebugSettings()
        {
            Game.UI.GetTab<DebugSettingsTab>(WindowId.DebugSettings).Open();
        }

        public void ShowProfile()
        {
            Game.UI.GetTab<Citadel_ProfileTab>(WindowId.Citadel, 1).Open();
        }

        public void ShowDailyBonus()
        {
            Game.UI.GetTab<DailyBonusTab>(WindowId.DailyBonus).Open();
        }

        public void ShowRatings()
        {
            Game.UI.GetTab<RankingKingdomUsersTab>(WindowId.Ranking).Open();
        }

        public void ShowMarches()
        {
            Game.UI.GetTab<Staff_MarchesTab>(WindowId.Staff, 2).Open();
        }

        public void ShowAcademy()
        {
            Game.UI.GetTab<GeneralInfoTab>(WindowId.Academy).Open(BuildingType.Academy);
        }

        public void ShowForge()
        {
            // A built Forge opens its info window. Otherwise the quest that triggers building it
            // is shown, and if no such quest exists the click does nothing.
            if (Game.State.City.BuildingContstructed(BuildingType.Forge))
            {
                Game.UI.GetTab<GeneralInfoTab>(WindowId.Forge).Open(BuildingType.Forge);
            }
            else
            {
                // FirstOrDefault takes the first match in GetAllQuests order and returns null when
                // none matches; only a level 1 Forge build trigger qualifies.
                QuestDescriptor quest = Game.Data.GetAllQuests().FirstOrDefault(q =>
                    q.TriggerAction == QuestTrigger.BuildTrigger && q.TriggerBuilding.BuildingType == BuildingType.Forge &&
                    q.TriggerBuilding.Level == 1);

                if (quest != null)
                {
                    Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).Open(quest, false);
                }
            }
        }

        public void ShowHero()
        {
            // The hero window is opened at index 1 and handed the city cell id of the Walls
            // building.
            Game.UI.GetTab(WindowId.HeroHouseWide, 1).Open(Game.State.City.GetCellId(BuildingType.Walls));
        }

        public void ShowBlacklist()
        {
            Game.UI.GetTab<BlacklistTab>(WindowId.Blacklist).Open();
        }

        public void ShowLandmarks()
        {
            Game.UI.GetTab<Kingdom_MarkersTab>(WindowId.Markers).Open();
        }

        public void ShowNavigator()
        {
            Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1).Open();
        }

        public void ShowQuests()
        {
            Game.UI.GetTab(WindowId.Quests).Open();
        }

        public void ShowAboutGame()
        {
        }

        public void ShowAccount()
        {
            Game.UI.GetTab(WindowId.AccountMenu).Open();
        }

        public void ShowWorkShop()
        {
            // Same fallback as ShowForge, keyed on the Workshop building type.
            if (Game.State.City.BuildingContstructed(BuildingType.Workshop))
            {
                Game.UI.GetTab<GeneralInfoTab>(WindowId.Workshop).Open(BuildingType.Workshop);
            }
            else
            {
                QuestDescriptor quest = Game.Data.GetAllQuests().FirstOrDefault(q =>
                    q.TriggerAction == QuestTrigger.BuildTrigger && q.TriggerBuilding.BuildingType == BuildingType.Workshop &&
                    q.TriggerBuilding.Level == 1);

                if (quest != null)
                {
                    Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).Open(quest, false);
                }
            }
        }

        public void ShowAllianceHalls()
        {
            Game.UI.GetTab<AllianceHallListTab>(WindowId.AllianceHallList).Open();
        }

        public void ShowCampaign()
        {
            // While the tutorial is enabled, the act tab opens with no chapter argument; otherwise
            // the current chapter index is passed.
            if (Game.State.CampaignManager.IsTutorialEnabled())
            {
                Game.UI.GetTab<CampaignActTab>(WindowId.Campaign).Open();
            }
            else
            {
                // The stored data is read for the Quests window id, not Campaign. If nothing is
                // stored the null falls back to tab 0; a stored 2 opens tab 2.
                var tabIndex = (int?)Game.UI.Manager.GetDataFromWindowStorage(WindowId.Quests) ?? 0;
                // The untyped GetTab overload is used here because the tab type depends on the
                // index chosen above.
                Game.UI.GetTab(WindowId.Campaign, tabIndex)
                    .Open(Game.State.CampaignManager.CurrentChapterIndex);
            }
        }

        public void ShowSatellites()
        {
            Game.UI.GetTab(WindowId.Satellites).Open();
        }

        public void ShowMiniMap()
        {
            Game.UI.GetTab(WindowId.MiniMap).Open();
        }

        public void ShowCounselorPopup()
        {
            Game.UI.Manager.OpenPopup(PopupId.CounselorTasksPopup);
        }

        public void ShowGachaChest()
        {
            Game.UI.GetTab(WindowId.GachaChest).Open();
        }

        public void OpenChatModeration()
        {
            Game.UI.GetTab(WindowId.ChatModeration).Open();
        }

        public void OpenInforation()
        {
            Game.UI.GetTab(WindowId.Information).Open();
        }
    }
}
