/*
 * Shows the player's push-notification settings and saves any edits when the tab closes. Open
 * fills the preferences from the local notification manager so the bindings have values straight
 * away. ActivateCore then fetches the server copy, stores it locally and rebinds. Every setter
 * edits the shared preferences object and marks it as changed. DeactivateCore writes it back
 * locally and to the server only if a setter ran. Open must run before any getter, because the
 * getters read that object directly.
 */
using AgeOfPhoenix.Client.Assets.System.Core;

using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.PushNotifications;
using Binding;
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class PushNotificationsUIController : ATab
    {
        /// <summary>
        /// Set by every bindable setter. DeactivateCore checks it so a tab that was only viewed
        /// sends no save request.
        /// </summary>
        private bool _hasChanges;
        private NotificationPreferences preferences;

        #region BIND

        [Bindable]
        public bool IsCriticalNotificationsOn
        {
            get { return preferences.HasFlag(NotificationPreferenceKind.CriticalNotification); }
            set
            {
                preferences.SetFlag(NotificationPreferenceKind.CriticalNotification, value);
                _hasChanges = true;

            }
        }

        [Bindable]
        public bool IsOtherNotificationsOn
        {
            get { return preferences.HasFlag(NotificationPreferenceKind.UsualNotification); }
            set
            {
                preferences.SetFlag(NotificationPreferenceKind.UsualNotification, value);
                _hasChanges = true;
            }
        }

        [Bindable]
        public bool IsNightModeOn
        {
            // The value is the inverse of SendAtNight. For example, SendAtNight = false makes
            // IsNightModeOn true, and switching night mode off stores SendAtNight = true.
            get { return !preferences.SendAtNight; }
            set
            {
                preferences.SendAtNight = !value;
                _hasChanges = true;
            }
        }

        [Bindable]
        public bool IsPushEnable
        {
            get { return PushNotificationsManager.GetInstance.IsPushEnableInSettings(); }
        }

        #endregion

        public override void Open()
        {
            preferences = Game.State.NotificationManager.NotificationPreferences;
            OpenWindow();
        }

        protected override void ActivateCore(object data)
        {
            // The server reply replaces the values that Open loaded, and the local manager is
            // updated first. The rebind then refreshes the toggles, which may already show the
            // local values.
            Game.Rpc.GetNotificationPreferences(Void.Instance).Then(
                (NotificationPreferences prefs) =>
            {
                Game.State.NotificationManager.SetNotificationPreferences(prefs);

                this.preferences = prefs;
                this.MakeBindReadyAndRebindAll();
            });
        }

        protected override void DeactivateCore()
        {
            // The local copy is updated before the RPC, and the RPC then sends the manager's
            // stored preferences.
            if (_hasChanges)
            {
                Game.State.NotificationManager.SetNotificationPreferences(this.preferences);
                Game.Rpc.SetNotificationPreferences(Game.State.NotificationManager.NotificationPreferences);
            }
        }
    }
}
