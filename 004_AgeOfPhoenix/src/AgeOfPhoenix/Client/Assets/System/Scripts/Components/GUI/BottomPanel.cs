/*
 * Drives the bottom HUD bar: bindable badges for unread mail and alliance notifications, alliance
 * membership and banner, barracks availability and the current scene, plus button handlers that
 * open windows or toggle between city and kingdom. Awake binds once, then subscribes to game-state
 * events for the lifetime of Game.Lifetime. Each handler only raises property-changed for the
 * properties it affects; the getters compute live from Game.State each time, so bound views
 * re-query them and read current values.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using System;
using Binding;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class BottomPanel : UIController
    {
        #region Bindable Properties
        [Bindable]
        public bool ShowMailNotification
        {
            get
            {
                // Same sum as MailNotificationCount, so the badge shows exactly when its number is
                // non-zero.
                return GetNewMailsCount() != 0;
            }
        }

        [Bindable]
        public string MailNotificationCount
        {
            get
            {
                return GetNewMailsCount().ToString();
            }
        }

        [Bindable]
        public bool HaveBarracks
        {
            get { return CanOpenBarracks(); }
        }

        [Bindable]
        public bool HaveClan
        {
            get { return true; }
        }

        [Bindable]
        public bool ShowAllianceNotification
        {
            get
            {
                return GetAllianceNotificationsCount() != 0;
            }
        }

        [Bindable]
        public string AllianceNotificationCount
        {
            get
            {
                return GetAllianceNotificationsCount().ToString();
            }
        }

        [Bindable]
        public bool UserInAllince
        {
            get
            {
                // Any rank other than NotAMember counts as being in an alliance.
                return Game.State.StartUserInfo.Rank != AllianceMemberRank.NotAMember;
            }
        }

        [Bindable]
        public AllianceBanner AllianceBanner
        {
            get
            {
                // Null when the manager holds no alliance info for the user, so the bound banner
                // gets nothing to draw.
                return Game.State.AlliancesManager.UserAllianceInfo != null ? Game.State.AlliancesManager.UserAllianceInfo.AllianceBanner : null;
            }
        }

        [SerializeField]
        UnityEngine.UI.Image _wifi;
        #endregion

        /// <summary>
        /// Snapshot of GetNewMailsCount taken in Awake and refreshed on every mail or report
        /// change.
        /// </summary>
        int _lastMailsCount;

        [Bindable]
        private bool IsCityScene
        {
            // A missing manager is treated as the city scene.
            get { return Game.Manager == null || Game.Manager.CurrentState == GameState.City; }
        }

        [Bindable(ReturnType = typeof(GameState))]
        private Enum CurrentState
        {
            // Reports Empty until the manager exists.
            get { return Game.Manager == null ? GameState.Empty : Game.Manager.CurrentState; }
        }

        public UnityEngine.UI.Image WifiImage
        {
            get { return _wifi; }
        }

        private void Awake()
        {
            // Binds before any subscription so views show current values before the first event
            // arrives.
            MakeBindReadyAndRebindAll();

            _lastMailsCount = GetNewMailsCount();

            // Private message, private chat and unread-report changes all funnel into
            // UpdateMailsNotifications, since the mail badge counts both reports and messages.
            Game.State.MailContactsManager.ListenPrivateMessageChanged(Game.Lifetime, OnPrivateMessageChanged_UpdateNotifications);
            Game.State.MailContactsManager.ListenPrivateChatCahnged(Game.Lifetime, OnPivateChatChanged_UpdateNotifications);
            Game.State.ReportsManager.ListenUnreadReportsChanged(Game.Lifetime, OnReportChanged_UpdateNotifications);
            Game.State.City.ListenCityCellChange(Game.Lifetime, OnCityCellChanged_RebindBarracks);

            Game.Manager.ListenStateChanged(Game.Lifetime, OnStateChanged_Rebind);

            // Both invite lists and joint attack changes refresh the alliance badge, because its
            // count adds invites and joint attacks.
            Game.State.AlliancesManager.SubscribeAllianceInvitesChanged(Game.Lifetime, UpdateAllianceNotifications);
            Game.State.AlliancesManager.SubscribeUserInvitesChanged(Game.Lifetime, UpdateAllianceNotifications);
            Game.State.AlliancesManager.SubscribeUserAllianceChanged(Game.Lifetime, UpdateAllianceBanner);
            // The expel event carries no argument, so the lambda calls UpdateAllianceBanner with
            // its default.
            Game.State.AlliancesManager.SubscribeOnExpelFromAlliance(Game.Lifetime, () => UpdateAllianceBanner());
            Game.State.JointAttackManager.ListernJointAttackStateChange(Game.Lifetime, (id) => UpdateAllianceNotifications());
        }

        #region Update notifications
        private void OnCityCellChanged_RebindBarracks(CityCellId id, CityCell cell)
        {
            RaisePropertyChanged("HaveBarracks");
        }

        private void OnPrivateMessageChanged_UpdateNotifications(UserId sender, PrivateMailEntry mail)
        {
            UpdateMailsNotifications();
        }

        private void OnPivateChatChanged_UpdateNotifications(PrivateMailList chat)
        {
            UpdateMailsNotifications();
        }

        private void OnReportChanged_UpdateNotifications()
        {
            UpdateMailsNotifications();
        }

        private void UpdateAllianceNotifications()
        {
            RaisePropertyChanged("AllianceNotificationCount");
            RaisePropertyChanged("ShowAllianceNotification");
        }

        /// <summary>
        /// The argument is not read; both raised getters query AlliancesManager directly, which
        /// lets the expel path pass nothing.
        /// </summary>
        private void UpdateAllianceBanner(AllianceInfo allianceInfo = null)
        {
            RaisePropertyChanged("AllianceBanner");
            RaisePropertyChanged("UserInAllince");
        }

        /// <summary>
        /// The count is recomputed here, and the two badge properties are raised so bound views
        /// query their getters again.
        /// </summary>
        private void UpdateMailsNotifications()
        {
            _lastMailsCount = GetNewMailsCount();

            RaisePropertyChanged("ShowMailNotification");
            RaisePropertyChanged("MailNotificationCount");
        }
        #endregion

        #region Button actions
        /// <summary>
        /// City and Kingdom toggle each other and KingdomsMap returns to Kingdom; any other state
        /// leaves the button without effect.
        /// </summary>
        public void SwitchState()
        {
            switch (Game.Manager.CurrentState)
            {
                case GameState.City: Game.Manager.SwitchState(GameState.Kingdom); break;
                case GameState.Kingdom: Game.Manager.SwitchState(GameState.City); break;
                case GameState.KingdomsMap: Game.Manager.SwitchState(GameState.Kingdom); break;
            }
        }

        /// <summary>
        /// Raised after each scene switch so scene-dependent bindings re-evaluate.
        /// </summary>
        private void OnStateChanged_Rebind()
        {
            RaisePropertyChanged("GlobeTexture");
            RaisePropertyChanged("IsCityScene");
            RaisePropertyChanged("CurrentState");
        }

        public void OpenItems()
        {
            Game.UI.GetTab<HeroStoreInventoryTab>(WindowId.ItemsStore).Open();
        }

        public void OpenMail()
        {
            Game.UI.GetTab(WindowId.Mail).Open();
        }

        public void OpenTroops()
        {
            Game.UI.GetTab(WindowId.Troops).Open();
        }

        public void OpenAlliance()
        {
            Game.State.AlliancesManager.OpenAllianceTab();
        }

        /// <summary>
        /// Looks only at the highest-level barracks cell; a level of 0 counts as not available, and
        /// no barracks at all also returns false.
        /// </summary>
        private bool CanOpenBarracks()
        {
            var building = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Barracks);
            if (building != null)
            {
                var cell = Game.State.City.GetCell(building);
                return cell.Building.Level > 0;
            }
            return false;
        }

        private int GetNewMailsCount()
        {
            // Adds unread reports and unread private messages after casting each to int; example:
            // 2 reports and 3 messages give 5, shown as "5".
            return (int)Game.State.ReportsManager.UnreadReportsTotal + (int)Game.State.MailContactsManager.UnreadPrivateMessagesCount;
        }

        private int GetAllianceNotificationsCount()
        {
            // Incoming alliance invites plus active joint attacks, e.g. 1 invite and 2 attacks
            // give a badge of 3.
            return Game.State.AlliancesManager.InInvitesCount + Game.State.JointAttackManager.JointAttackCount;
        }

        public void OpenMenu()
        {
            Game.UI.GetTab<MenuTab>(WindowId.MenuUIController).Open();
        }
        #endregion

    }
}
