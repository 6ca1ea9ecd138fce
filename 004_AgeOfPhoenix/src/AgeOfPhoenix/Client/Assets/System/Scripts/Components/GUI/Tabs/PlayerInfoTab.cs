/*
 * Shows another player's profile as a window tab. Activation asks the server for that player's
 * extended info by id. When a reply for the requested player arrives, the tab fills the user
 * widget, clears Loading and rebinds, so the bindable stat collections are built from the stored
 * stats. Each stat collection pairs localization keys with formatted values, and SetupStatInfo
 * turns one pair into a list row by filling a generic widget through the two serialized keys. The
 * invite, block and unblock actions use the same stored user id, and banned-list changes raise
 * IsUserBanned so its binding refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class PlayerInfoTab : ATab
    {
        [SerializeField] private UserInfoWidget _userInfoWidget;
        /// <summary>
        /// Names of the row widget values that SetupStatInfo fills with the localized stat name and
        /// its formatted value.
        /// </summary>
        [SerializeField] private string _nameKey;
        [SerializeField] private string _valueKey;

        /// <summary>
        /// Null until a reply for _userId arrives; the stat getters and ShowInviteToAllianceButton
        /// dereference it without a check.
        /// </summary>
        private UserStats _userStats;
        private UserId _userId;

        /// <summary>
        /// Each read builds a new collection from _userStats; nothing is cached.
        /// </summary>
        [Binding.Bindable]
        public Binding.Collection MainStats  {
            get {
                return GetMainStats();
            } 
        }

        [Binding.Bindable]
        public Binding.Collection BattleStats {
            get {
                return GetBattleStats();
            }
        }

        [Binding.Bindable]
        public Binding.Collection TroopStats {
            get {
                return GetTroopsStats();
            }
        }

        [Binding.Bindable]
        public Binding.Collection ResourcesStats {
            get {
                return GetResourcesStats();
            }
        }

        /// <summary>
        /// True only when the local player may invite, the shown player is not in the local
        /// player's alliance, and both share a kingdom.
        /// </summary>
        [Binding.Bindable]
        public bool ShowInviteToAllianceButton {
            get {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.InviteNewUser) && !Game.State.AlliancesManager.IsMyAlliance( _userStats.UserInfo.AllianceInfo ) && _userStats.UserInfo.KingdomId == Game.State.StartUserInfo.KingdomId;
            }
        }

        /// <summary>
        /// Hides the action buttons when the profile shown is the local player's own.
        /// </summary>
        [Binding.Bindable]
        public bool ShowBottomButtons {
            get {
                return !Game.State.StartUserInfo.UserId.Equals( _userId );
            }
        }

        [Binding.Bindable]
        public bool IsUserBanned
        {
            // The null check covers reads made before any activation has set _userId.
            get { return _userId != null && Game.State.MailContactsManager.IsUserBanned(_userId); }
        }

        public void Open(UserId userId) {
            OpenWindow(userId);
        }

        /// <summary>
        /// Runs the load on the first activation, and when the data names another player than
        /// the one loaded (Back to an earlier player's page); other activations keep the stats
        /// already fetched for this tab.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            // The data is the UserId the window was opened with, or the stats saved to history
            // once they loaded.
            var userId = data is UserStats ? ((UserStats)data).UserInfo.UserId : data as UserId;
            // Equals here is the static object.Equals, so two null ids also count as a match and
            // skip the reload.
            if (!IsFirstTimeOpened && Equals(userId, _userId))
            {
                return;
            }

            IsFirstTimeOpened = false;

            Loading = true;

            // Drops the previous player's stats so none of them stay stored while the new request
            // runs.
            _userStats = null;

            _userId = userId;

            Game.Rpc.GetUserInfoEx(_userId)
            .Then(userInfo =>
            {
                // A missing or inactive account closes the whole window and reports which of the
                // two cases occurred.
                if ((userInfo.UserInfo == null) || !userInfo.UserInfo.IsActive)
                {
                    ParentWindow.CloseSelf();
                    Game.UI.Manager.ShowError(userInfo.UserInfo == null ? ScriptLocalization.ErrorMessages.IncorrectUserId : ScriptLocalization.LimboPlayerAway_Text);
                    return;
                }

                // The reply is saved and the title is set before the id check below, so both
                // happen even when the reply no longer matches _userId.
                Game.UI.Manager.SaveTabDataToHistory(userInfo);

                ParentWindow.SetLocalizedTitle(userInfo.UserInfo.UserName);

                // Stats are kept and bound only when the response matches the requested id;
                // otherwise Loading stays true and the stat getters are not read.
                if (userInfo.UserInfo.UserId.Equals(_userId))
                {
                    _userStats = userInfo;
                    _userInfoWidget.Init(_userStats.UserInfo);

                    Loading = false;

                    // Rebinding reads the four stat collections, which now see the stored
                    // _userStats.
                    MakeBindReadyAndRebindAll();
                }
            });

            // A new listener is registered on every activation that gets this far, each tied to
            // the tab's Lifetime.
            Game.State.MailContactsManager.ListenBannedUsersListChanged(Lifetime, () => {
                RaisePropertyChanged("IsUserBanned");
            });
        }

        public void SetupStatInfo(GameObject gObj, object data, bool isNew)
        {
            // The data is cast to a key/value pair, so any other item type throws
            // InvalidCastException.
            var pair = (KeyValuePair<string, string>)data;

            var widget = gObj.GetComponent<GenericBindableWidget>();

            widget.SetValue(_nameKey, ScriptLocalization.Get(pair.Key));
            widget.SetValue(_valueKey, pair.Value);

            // Only newly created row objects get the full rebind; reused ones only receive the new
            // values.
            if (isNew)
            {
                widget.MakeBindReadyAndRebindAll();
            }
        }

        public void SendInviteToAlliance() {
            // Sends the invite without waiting for or handling the result.
            Game.Rpc.InviteUser(_userId);
        }

        public void BlockPlayer()
        {
            // Blocking goes through a popup that receives the user id; IsUserBanned then refreshes
            // through the banned-list listener.
            Game.UI.OpenPopup(PopupId.BanUserPopup, _userId);
        }

        public void UnBlockPlayer()
        {
            Game.State.MailContactsManager.UnbanUser(_userId)
            .Then(
                ack => {
                    // Raised directly on acknowledgment, in addition to any banned-list change
                    // notification.
                    RaisePropertyChanged("IsUserBanned");
                }
            );
        }

        public void AddContact()
        {
            
        }

        /// <summary>
        /// Last activity is the span from the stored login ticks, read as a DateTime, to the
        /// current UTC time; for example, a login 90 minutes ago gives a 90-minute TimeSpan for
        /// ToTimeString.
        /// </summary>
        private Binding.Collection GetMainStats() {
            return new Binding.Collection(new Dictionary<string, string> {
                {"LastActivityTime", DataFormatEx.ToTimeString(DateTime.UtcNow.Subtract(new DateTime(_userStats.UserInfo.LastLoginTimeUtcTicks)), false)},
                {"TotalTimeInGame", DataFormatEx.ToTimeString(TimeSpan.FromSeconds(_userStats.SecondsOnline), false)},
                { "MaxInfuence", DataFormatEx.ToCommaString(_userStats.Statistic.MaximalRegisteredInfluence)}
            });
        }

        private Binding.Collection GetBattleStats() {
            var dict = new Dictionary<string, string>();
            // Total battles is attacks plus defenses; for example, 12 attacks and 5 defenses give
            // 17.
            var all = _userStats.Statistic.TotalAttackStatistics.TotalAttacks + _userStats.Statistic.TotalDefenseStatistics.TotalDefenses;

            dict.Add("TotalBattlesStat", DataFormatEx.ToCommaString(all));

            dict.Add("AlStat_AttacksTotal", DataFormatEx.ToCommaString(_userStats.Statistic.TotalAttackStatistics.TotalAttacks));
            dict.Add("AlStat_AttacksSuccess", DataFormatEx.ToCommaString(_userStats.Statistic.TotalAttackStatistics.SuccessfullAttacks));
            dict.Add("AlStat_AttacksFailed", DataFormatEx.ToCommaString(_userStats.Statistic.TotalAttackStatistics.FailedAttacks));

            dict.Add("AlStat_DefensesTotal", DataFormatEx.ToCommaString(_userStats.Statistic.TotalDefenseStatistics.TotalDefenses));
            dict.Add("AlStat_DefensesSuccess", DataFormatEx.ToCommaString(_userStats.Statistic.TotalDefenseStatistics.SuccessfullDefenses));
            dict.Add("AlStat_DefensesFailed", DataFormatEx.ToCommaString(_userStats.Statistic.TotalDefenseStatistics.FailedDefenses));

            return new Binding.Collection(dict);
        }

        private Binding.Collection GetTroopsStats() {
            return new Binding.Collection(new Dictionary<string, string> {
                { "AlStat_ArmyBeastTrained", DataFormatEx.ToCommaString(_userStats.Statistic.MilitaryStatistics.BeastsTrained)},
                { "AlStat_ArmyTroopsTrained", DataFormatEx.ToCommaString(_userStats.Statistic.MilitaryStatistics.WarriorsTrained)},
                { "AlStat_ArmyHealed", DataFormatEx.ToCommaString(_userStats.Statistic.MilitaryStatistics.WarriorsHealed)},
                { "AlStat_ArmyTroopsLost", DataFormatEx.ToCommaString(_userStats.Statistic.MilitaryStatistics.TroopsLost)},
                { "AlStat_ArmyTroopsKilled", DataFormatEx.ToCommaString(_userStats.Statistic.MilitaryStatistics.TroopsKilled)}
            });
        }

        private Binding.Collection GetResourcesStats() {
            var dict = new Dictionary<string, string>();

            // Entries are filtered by change type and summed into ulong totals, and types other
            // than these three are ignored.
            var rStat = _userStats.Statistic.CompressedResourceStatistics.StatisticsByType;

            ulong produced = 0;
            // For example, two ProducedInResourceLocations entries of 300 and 200 give 500.
            rStat.Where(t => t.ChangeType == ResourceChangeType.ProducedInResourceLocations).ForEach(r => produced += r.Amount);

            ulong producedInTown = 0;
            rStat.Where(t => t.ChangeType == ResourceChangeType.ProducedInTown).ForEach(r => producedInTown += r.Amount);

            ulong stolen = 0;
            rStat.Where(t => t.ChangeType == ResourceChangeType.StolenFromOtherPlayers).ForEach(r => stolen += r.Amount);

            dict.Add("ProducedResourcesStat", DataFormatEx.ToCommaString(produced));
            dict.Add("ProducedResourcesInTownStat", DataFormatEx.ToCommaString(producedInTown));
            dict.Add("StolenResourcesStat", DataFormatEx.ToCommaString(stolen));
            // Convoy counts are read directly and are not derived from the per-type entries.
            dict.Add("ConvoysSentStat", DataFormatEx.ToCommaString(_userStats.Statistic.CompressedResourceStatistics.TotalTradeConvoysSent));
            dict.Add("ConvoysReseivedStat", DataFormatEx.ToCommaString(_userStats.Statistic.CompressedResourceStatistics.TotalTradeConvoysReceived));

            return new Binding.Collection(dict);
        }
    }
}
