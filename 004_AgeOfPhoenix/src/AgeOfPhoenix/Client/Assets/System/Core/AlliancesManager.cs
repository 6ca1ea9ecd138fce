/*
 * Keeps the client's view of alliances: a cache of alliance info fetched over RPC, the player's
 * own alliance, sent join requests, help entries and invite counters. Server notifications and UI
 * actions call the public methods, which update this state and then fire listener lists.
 * RequestAllianceInfo is the single fetch path; it stores the result in the cache and fires
 * alliance listeners before running the caller's callback, often SetMyAllianceInfo. A rank change
 * saves the old and new rank in _rankChangedData until the follow-up fetch completes and the
 * alliance window is reopened. Listeners register under the intersection of the manager's lifetime
 * and the caller's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using UnityTools.Threading;
using I2.Loc;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class AlliancesManager
    {
        /// <summary>
        /// Carries a rank transition from AllianceMemberRankChanged across the asynchronous
        /// alliance fetch to SetMyAllianceInfo, which hands it to ReloadAllianceInterfaceIfNeeded.
        /// </summary>
        class MemberRankChangedData
        {
            public AllianceMemberRank OldRank;
            public AllianceMemberRank NewRank;
        }

        #region Fields

        private AllianceInfo _userAllianceInfo;

        /// <summary>
        /// Cache keyed by alliance id, written only by OnAllianceInfoChanged. Entries are
        /// overwritten by newer fetches and never removed here.
        /// </summary>
        private readonly Dictionary<AllianceId, AllianceInfo> _alliances;

        private readonly List<Action<AllianceId>> _alliancesListeners;
        private readonly List<Action<AllianceInfo>> _userAllianceListeners;

        private readonly List<Action> _onExpelListeners;
        private readonly List<Action> _onJoinListeners;
        private readonly List<Action> _onAllianceInvitesListeners;
        private readonly List<Action> _onUserInvitesListeners;

        private readonly List<Action> _onSentSubmissionRequestsChanged;

        private readonly Lifetime _lifetime;

        private readonly List<Action<NumberOfAllianceHelpChangedNotification>> _allianceHelpListeners;
        private readonly List<Action<MyAllianceHelpEntry>> _myHelpListeners;

        private MyAllianceHelpList _myHelpsList;

        /// <summary>
        /// Help and invite counters set from server tips and notifications. The user-level invite
        /// and request counts are kept apart from the alliance-level ones so InInvitesCount can
        /// choose between them.
        /// </summary>
        private int _currentNumberOfHelp;
        private int _currentNumberInInvites;
        private int _currentNumberOutInvites;

        private int _numberOfUserInvites;
        private int _numberOfUserRequests;

        /// <summary>
        /// SetState replaces this list with the caller's own list, so after that the caller's list
        /// and this field are the same object.
        /// </summary>
        private List<AllianceId> _submissionRequestSentToAlliances;
        #endregion

        public AlliancesManager(Lifetime lifetime)
        {
            _lifetime = lifetime;

            _alliances = new Dictionary<AllianceId, AllianceInfo>();
            _submissionRequestSentToAlliances = new List<AllianceId>();

            _alliancesListeners = new List<Action<AllianceId>>();
            _userAllianceListeners = new List<Action<AllianceInfo>>();

            _allianceHelpListeners = new List<Action<NumberOfAllianceHelpChangedNotification>>();
            _myHelpListeners = new List<Action<MyAllianceHelpEntry>>();
            _onExpelListeners = new List<Action>();
            _onJoinListeners = new List<Action>();
            _onAllianceInvitesListeners = new List<Action>();
            _onUserInvitesListeners = new List<Action>();
            _onSentSubmissionRequestsChanged = new List<Action>();
        }

        #region Properties

        public AllianceInfo UserAllianceInfo
        {
            get { return _userAllianceInfo; }
            // Assigning a value equal to the current one under == is a no-op, so user-alliance
            // listeners fire only on a change.
            set
            {
                if (_userAllianceInfo == value)
                    return;
                _userAllianceInfo = value;
                OnUserAllianceChanged(value);
            }
        }

        public bool UserHasAlliance
        {
            get { return UserAllianceId != null; }
        }

        public AllianceId UserAllianceId
        {
            get { return _userAllianceInfo == null ? null : _userAllianceInfo.AllianceId; }
        }

        /// <summary>
        /// Alliance-level incoming submissions always count; personal invites are added only while
        /// the player has no alliance. With 2 submissions and 3 invites: 2 inside an alliance, 5
        /// outside one.
        /// </summary>
        public int InInvitesCount
        {
            get { return _currentNumberInInvites + (UserAllianceInfo == null ? _numberOfUserInvites : 0); }
        }

        public bool IsMyAlliance(AllianceId allianceId)
        {
            return allianceId != null && UserAllianceId != null && allianceId.Equals(UserAllianceId);
        }

        public bool IsMyAlliance(AllianceInfo info)
        {
            return info != null && UserAllianceId != null && info.AllianceId.Equals(UserAllianceId);
        }

        public bool IsMyAlliance(AllianceInfoCropped info)
        {
            return info != null && UserAllianceId != null && info.AllianceId.Equals(UserAllianceId);
        }

        /// <summary>
        /// Rank and role checks read the start user info, which AllianceMemberRankChanged updates,
        /// rather than _userAllianceInfo.
        /// </summary>
        public bool IamChief
        {
            get { return Game.State.StartUserInfo.Rank == AllianceMemberRank.Chief; }
        }

        public bool IamRecruiter
        {
            get { return Game.State.StartUserInfo.AllianceMemberRoles.Contains((int)AllianceMemberRole.RecruiterRole); }
        }

        public bool CanDeleteWallMessages
        {
            get { return Game.State.StartUserInfo.Rank == AllianceMemberRank.Chief; }
        }

        public bool CanExpellFromAlliance
        {
            get
            {
                return Game.State.StartUserInfo.Rank == AllianceMemberRank.Chief ||
                       Game.State.StartUserInfo.Rank == AllianceMemberRank.General;
            }
        }

        public bool IsSubmissionRequestSent(AllianceId toAlliance)
        {
            return _submissionRequestSentToAlliances.Contains(toAlliance);
        }

        public int CurrentNumberOfAllinaceHelp
        {
            get { return _currentNumberOfHelp; }
        }
        public MyAllianceHelpList MyHelpsList
        {
            get { return _myHelpsList; }
        }
        #endregion

        #region Public Methods

        public void UpdateMyAllianceInfo()
        {
            if (UserAllianceId != null)
            {
                RequestAllianceInfo(UserAllianceId, SetMyAllianceInfo);
            }
        }

        /// <summary>
        /// Expulsion path. _userAllianceInfo is nulled directly, bypassing the setter, so
        /// user-alliance listeners stay silent and expel listeners fire instead. The help list must
        /// already have been supplied by SetMyHelpList. Chat falls back to the kingdom channel.
        /// </summary>
        void ClearMyAllianceInfo()
        {
            _submissionRequestSentToAlliances.Clear();
            _currentNumberOfHelp = 0;
            _myHelpsList.AllianceHelps.Clear();
            _userAllianceInfo = null;
            Game.State.ChatManager.CurrentActiveChat = ClientChatManager.ActiveChat.KingdomChat;
            // Listeners are looped over a copy so that one subscribing or unsubscribing during the
            // loop can't break the enumeration; each runs inside Catch.Error so one failure
            // doesn't stop the rest.
            foreach (var listener in _onExpelListeners.ToList())
            {
                if (listener != null)
                {
                    Catch.Error(() => listener(), "Exception while firing event AlliancesManager->ClearMyAllianceInfo: {0}");
                }
            }
        }

        public void NumberOfAllianceInvitesChanged(AmountOfAllianceInvitesChangedNotification notif)
        {
            _currentNumberInInvites = notif.Incoming;
            _currentNumberOutInvites = notif.Outgoing;
            foreach (var listener in _onAllianceInvitesListeners.ToArray())
            {
                Catch.Error(() => listener(), "Exception while firing event AlliancesManager->NumberOfAllianceInvitesChanged: {0}");
            }
        }

        public void NumberOfUserInvitesChanged(UserSubmissionNumberTips submitions)
        {
            _numberOfUserInvites = submitions.NumberOfInvites;
            _numberOfUserRequests = submitions.NumberOfRequests;
            foreach (var listener in _onUserInvitesListeners.ToArray())
            {
                Catch.Error(() => listener(), "Exception while firing event AlliancesManager->NumberOfAllianceInvitesChanged: {0}");
            }
        }

        private MemberRankChangedData _rankChangedData;

        /// <summary>
        /// Writes the new rank and roles into the start user info first, so IamChief and the role
        /// checks are current before any listener runs. The saved transition is consumed after the
        /// fetch in SetMyAllianceInfo. On the NotAMember path nothing consumes it, so it stays
        /// until the next SetMyAllianceInfo.
        /// </summary>
        public void AllianceMemberRankChanged(AllianceMemberStatusNotification status)
        {
            var oldRank = Game.State.StartUserInfo.Rank;
            Game.State.StartUserInfo.Rank = status.NewRank;
            Game.State.StartUserInfo.AllianceMemberRoles = status.AllianceMemberRoles;
            _rankChangedData = new MemberRankChangedData() { OldRank = oldRank, NewRank = status.NewRank };
            // NotAMember is the rank for having no alliance, so dropping to it is treated as being
            // expelled.
            if (status.NewRank == AllianceMemberRank.NotAMember)
            {
                ClearMyAllianceInfo();
            }
            else
            {
                // A climb from NotAMember to any higher rank means the player has just joined, and join
                // listeners fire before the alliance info is fetched.
                if (oldRank == AllianceMemberRank.NotAMember && status.NewRank > AllianceMemberRank.NotAMember)
                {
                    NotifyJoinToAlliance();
                }
                RequestAllianceInfo(status.AllianceId, SetMyAllianceInfo);
            }
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||: a chief passes, and a recruiter passes only when their
        /// own rank is at least the target's. Either way the target must belong to the player's
        /// alliance.
        /// </summary>
        public bool CanChangeAllianceRank(UserInfoCropped user)
        {
            return (IamChief ||
                    IamRecruiter && Game.State.AllianceRank >= user.Rank) &&
                   IsMyAlliance(user.AllianceInfo);
        }

        /// <summary>
        /// Stored roles are ints; they are cast to the role enum before the game data decides
        /// whether any of them grants the action. Players without alliance info are always refused.
        /// </summary>
        public bool AllianceActionIsAllowed(AllianceManagementActionType actionType)
        {
            if (_userAllianceInfo == null)
                return false;

            List<AllianceMemberRole> roles = new List<AllianceMemberRole>();
            Game.State.StartUserInfo.AllianceMemberRoles.ForEach((role) =>
                roles.Add((AllianceMemberRole)role));

            return Game.Data.CheckIfRoleHasRightsToPerformAction(roles, actionType);
        }

        /// <summary>
        /// List.Remove drops only the first matching id, so an id added twice needs two removals.
        /// Listeners fire even when the id wasn't present.
        /// </summary>
        public void RemoveSubmissionRequests(AllianceId id)
        {
            if (_submissionRequestSentToAlliances.Contains(id))
            {
                _submissionRequestSentToAlliances.Remove(id);
            }
            SubmissionRequestsChanged();
        }

        /// <summary>
        /// Adds without checking for duplicates, then notifies listeners.
        /// </summary>
        public void OnSentSubmissionRequestsChanged(AllianceId id)
        {
            _submissionRequestSentToAlliances.Add(id);
            SubmissionRequestsChanged();
        }

        public void ListenOnSentSubmissionRequestsChanged(Lifetime lifetime, Action listener)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _onSentSubmissionRequestsChanged.Add(intersectedLifetime, listener);
        }

        private void SubmissionRequestsChanged()
        {
            foreach (var listener in _onSentSubmissionRequestsChanged.ToArray())
            {
                Catch.Error(() => listener(), "Exception while firing event AlliancesManager->OnSentSubmissionRequestsChanged: {0}");
            }
        }


        /// <summary>
        /// Used as the RequestAllianceInfo callback, so the cache update and alliance-listener
        /// round have already happened once; OnAllianceInfoChanged repeats both. The setter fires
        /// user-alliance listeners before the interface reload, so reopened tabs see the new info.
        /// </summary>
        private void SetMyAllianceInfo(AllianceInfo _info)
        {
            UserAllianceInfo = _info;
            OnAllianceInfoChanged(_info.AllianceId, _info);

            if (_rankChangedData != null)
            {
                ReloadAllianceInterfaceIfNeeded(_rankChangedData.OldRank, _rankChangedData.NewRank);
            } 

        }

        /// <summary>
        /// Seeds state at startup. The alliance is set through a lambda, not SetMyAllianceInfo, so
        /// no rank-based reload happens here.
        /// </summary>
        public void SetState(AllianceInfoCropped userAlliance, List<AllianceId> sentJoinRequestsAllianceIds)
        {
            if (userAlliance != null)
                RequestAllianceInfo(userAlliance.AllianceId, info => UserAllianceInfo = info);
            _submissionRequestSentToAlliances = sentJoinRequestsAllianceIds;
        }

        public void SetMyHelpList(MyAllianceHelpList myHelpsList)
        {
            _myHelpsList = myHelpsList;
        }

        public void SetAllianceHelpCount(int numberOfAllianceHelps)
        {
            _currentNumberOfHelp = numberOfAllianceHelps;
        }

        /// <summary>
        /// A null tips object resets all three alliance counters to zero rather than leaving stale
        /// values.
        /// </summary>
        public void SetNotificationsCount(AllianceNumberTips notifs)
        {
            if (notifs == null)
            {
                _currentNumberOfHelp = 0;
                _currentNumberInInvites = 0;
                _currentNumberOutInvites = 0;
            }
            else
            {
                _currentNumberOfHelp = notifs.NumberOfAllianceHelps;
                _currentNumberInInvites = notifs.NumberOfIncomingSubmissions;
                _currentNumberOutInvites = notifs.NumberOfOutgoingInvites;
            }
        }

        /// <summary>
        /// Null submissions zero both user counters.
        /// </summary>
        public void SetSubmitionsCount(UserSubmissionNumberTips submitions)
        {
            _numberOfUserInvites = submitions == null ? 0 : submitions.NumberOfInvites;
            _numberOfUserRequests = submitions == null ? 0 : submitions.NumberOfRequests;
        }

        public void SetIncomingRequests(int numberOfRequests)
        {
            _currentNumberInInvites = numberOfRequests;
        }

        /// <summary>
        /// Returns false only for a null id or callback. On a cache hit the callback runs at once,
        /// inside this call; on a miss it runs later, when the RPC completes.
        /// </summary>
        public bool GetAllianceInfoAsync(AllianceId allianceId, Action<AllianceInfo> callback)
        {
            if (allianceId == null || callback == null)
                return false;
            
            AllianceInfo info;
            if (_alliances.TryGetValue(allianceId, out info))
            {
                callback(info);
            }
            else
            {
                RequestAllianceInfo(allianceId, callback);
            }
            return true;
        }

        /// <summary>
        /// Reads the cache only and never starts a fetch; null means not fetched yet.
        /// </summary>
        public AllianceInfo GetAllianceInfo(AllianceId allianceId)
        {
            if (allianceId == null)
                return null;

            AllianceInfo info;
            if (_alliances.TryGetValue(allianceId, out info))
            {
                return info;
            }
            else
            {
                return null;
            }
        }
        public void SubscribeUserAllianceChanged(Lifetime lifetime, Action<AllianceInfo> action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _userAllianceListeners.Add(intersectedLifetime, action);
        }

        public void SubscribeAllianceInfoChanged(Lifetime lifetime, Action<AllianceId> action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _alliancesListeners.Add(intersectedLifetime, action);
        }

        public void SubscribeOnExpelFromAlliance(Lifetime lifetime, Action action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _onExpelListeners.Add(intersectedLifetime, action);
        }

        public void SubscribeOnJoinAlliance(Lifetime lifetime, Action action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _onJoinListeners.Add(intersectedLifetime, action);
        }

        private void NotifyJoinToAlliance()
        {
            foreach (var listener in _onJoinListeners.ToArray())
            {
                Catch.Error(() => listener(), "Exception while firing event AlliancesManager->NotifyJoinToAlliance: {0}");
            }
        }

        public void SubscribeAllianceInvitesChanged(Lifetime lifetime, Action action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _onAllianceInvitesListeners.Add(intersectedLifetime, action);
        }

        public void SubscribeUserInvitesChanged(Lifetime lifetime, Action action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _onUserInvitesListeners.Add(intersectedLifetime, action);
        }
        public void SubscribeNumberOfHelpChanged(Lifetime lifetime, Action<NumberOfAllianceHelpChangedNotification> action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _allianceHelpListeners.Add(intersectedLifetime, action);
        }

        public void OnNumberOfHeplChanged(NumberOfAllianceHelpChangedNotification numberOfAllianceHelp)
        {
            _currentNumberOfHelp = numberOfAllianceHelp.AmountOfAvailableHelps;
            foreach (var listener in _allianceHelpListeners.ToArray())
            {
                Catch.Error(() => listener(numberOfAllianceHelp), "Exception while firing event AlliancesManager->OnNumberOfHeplChanged: {0}");
            }
        }

        public void SubscribeOnMyHelpChanged(Lifetime lifetime, Action<MyAllianceHelpEntry> action)
        {
            var intersectedLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _myHelpListeners.Add(intersectedLifetime, action);
        }

        /// <summary>
        /// Upsert keyed by timer id: an existing entry for the same timer is replaced, and the new
        /// entry goes to the end of the list. Expects SetMyHelpList to have supplied a list.
        /// </summary>
        public void OnMyHeplChanged(MyAllianceHelpEntry myAllianceHelpEntry)
        {
            var curHelp =
                _myHelpsList.AllianceHelps.Find((h) => h.TimerId.Id == myAllianceHelpEntry.TimerId.Id);
            if (curHelp != null)
            {
                _myHelpsList.AllianceHelps.Remove(curHelp);
            }
            _myHelpsList.AllianceHelps.Add(myAllianceHelpEntry);
            foreach (var listener in _myHelpListeners.ToArray())
            {
                Catch.Error(() => listener(myAllianceHelpEntry), "Exception while firing event AlliancesManager->OnMyAllianceHeplChanged: {0}");
            }
        }

        public void OnUserAllianceChanged(AllianceInfo allicance)
        {
            foreach (var listener in _userAllianceListeners.ToArray())
            {
                Catch.Error(() => listener(allicance), "Exception while firing event AlliancesManager->OnUserAllianceChanged: {0}");
            }
        }

        /// <summary>
        /// The notification's contents are ignored; the whole alliance info is fetched again and
        /// passed through SetMyAllianceInfo.
        /// </summary>
        public void OnMyAllianceInfoChanged(MyAllianceInfoUpdatedNotification notif)
        {
            if (_userAllianceInfo != null)
                RequestAllianceInfo(_userAllianceInfo.AllianceId, SetMyAllianceInfo);
        }

        /// <summary>
        /// This loop runs over the live list by index, so listeners added while firing are reached
        /// because Count is read on each pass. Null entries are skipped.
        /// </summary>
        public void OnAllianceInfoChanged(AllianceId allianceId, AllianceInfo allianceInfo)
        {
            _alliances[allianceId] = allianceInfo;
            for (int i = 0; i < _alliancesListeners.Count; ++i)
            {
                var listener = _alliancesListeners[i];
                if (listener != null)
                {
                    Catch.Error(() => listener(allianceId), "Exception while firing event AlliancesManager->OnAllianceInfoChanged: {0}");
                }
            }
        }

        /// <summary>
        /// The cache is updated and alliance listeners run before the callback, so inside the
        /// callback GetAllianceInfo already returns the new value.
        /// </summary>
        public void RequestAllianceInfo(AllianceId allianceId, Action<AllianceInfo> callback)
        {
            Game.Rpc.GetAllianceInfo(allianceId).Then(
                allianceInfo =>
                    {
                        OnAllianceInfoChanged(allianceId, allianceInfo);
                            if (callback != null)
                            callback(allianceInfo);
                    });
        }

        /// <summary>
        /// Players ranked NotAMember get the creation tab. Everyone else triggers a fresh fetch,
        /// which needs UserAllianceInfo to be set. That result goes through the setter only, not
        /// the cache.
        /// </summary>
        public void OpenAllianceTab()
        {
            if (Game.State.StartUserInfo.Rank == AllianceMemberRank.NotAMember)
            {
                var createTab = Game.UI.GetTab<Alliance_CreateTab>(WindowId.AllianceCreate);
                createTab.Open();
            }
            else
            {
                Game.Rpc.GetAllianceInfo(UserAllianceInfo.AllianceId).Then(allianceInfo =>
                    {
                        UserAllianceInfo = allianceInfo;
                        var allianceTab = Game.UI.GetTab<Alliance_MyAllianceTab>(WindowId.Alliance);
                        allianceTab.Open(UserAllianceInfo);
                    });
                
            }
        }

        /// <summary>
        /// Local state is cleared and expel listeners fire only when the server acknowledges
        /// success; the task is returned so callers can chain on the same response.
        /// </summary>
        public IUnityTask<BoolAck> DisbandAlliance()
        {
            return Game.Rpc.DisbandAlliance(MelteLio.StrategyX.Common.Api.Void.Instance).Then(response =>
                {
                    if (response.Result)
                    {
                        ClearMyAllianceInfo(); 
                    }
                });
        }

        /// <summary>
        /// On success, only the setter runs, so user-alliance listeners receive null. The expel
        /// listeners, sent requests and help state are left as they are.
        /// </summary>
        public IUnityTask<BoolAck> QuitAlliance()
        {
            return Game.Rpc.QuitAlliance(MelteLio.StrategyX.Common.Api.Void.Instance).Then(response =>
                {
                    if (response.Result)
                    {
                        UserAllianceInfo = null;
                    }
                });
        }

        public void ReloadAllianceInterfaceIfNeeded(AllianceMemberRank oldRank, AllianceMemberRank newRank)
        {
            bool needReload = oldRank == AllianceMemberRank.NotAMember || newRank == AllianceMemberRank.NotAMember;
            needReload = needReload || newRank >= AllianceMemberRank.General;
            needReload = needReload || oldRank >= AllianceMemberRank.General;
            // The UI is rebuilt only if the current controller is a GenericWindow showing the
            // alliance, or the alliance is in the window history. In that case everything closes
            // and OpenAllianceTab reopens the right tab for the new rank.
            if (Game.UI.Manager.GetCurrentController() != null)
            {
                var window = Game.UI.Manager.GetCurrentController() as GenericWindow;
                if (window != null)
                {
                    if (window.WindowType == TutorialWindowKind.Alliance ||
                    Game.UI.Manager.HasWindowInHistory(TutorialWindowKind.Alliance))
                    {
                        Game.UI.Manager.CloseAll();
                        OpenAllianceTab();
                    }
                }
            }
            // Cleared whether or not a reload happened, so a transition is handled at most once.
            _rankChangedData = null;
        }

        /// <summary>
        /// Trims spaces only, not other whitespace, and writes the trimmed values back through ref
        /// even when validation fails. After trimming, the name must be 3 to 15 characters and the
        /// tag 3 to 5; "  Ab " trims to "Ab" (length 2) and shows the bad-name popup.
        /// </summary>
        public bool CheckAllianceData(ref string AllianceName, ref string AllianceTag)
        {
            AllianceName = AllianceName.Trim(' ');
            AllianceTag = AllianceTag.Trim(' ');
            if (AllianceName.Length < 3 || AllianceName.Length > 15)
            {
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data() {Content = ScriptLocalization.BadAllianceName_Popup});
                return false;
            }
            if (AllianceTag.Length < 3 || AllianceTag.Length > 5)
            {
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data() {Content = ScriptLocalization.BadAllianceTag_Popup});
                return false;
            }
            return true;
        }

        /// <summary>
        /// Help can be asked only while in an alliance, for a timer not already in the help list,
        /// and only for build or heal timers. Builds on a VIP cell are excluded. If no help list
        /// has been set, the duplicate check is skipped.
        /// </summary>
        public bool CanAskForHelp(TimerId timerId)
        {
            if (timerId == null || _userAllianceInfo == null)
            {
                return false;
            }
            if (_myHelpsList != null && _myHelpsList.AllianceHelps.Any((h) => h.TimerId.Id == timerId.Id))
            {
                return false;
            }
            var timerInfo = Game.Timers.GetTimerInfo(timerId);
            if (timerInfo != null && timerInfo.TimerKind == TimerKind.BuildTimer)
            {
                var cell = Game.State.City.GetCellWithTimer(timerId);
                if (cell.State == BuildingCellState.VIP)
                {
                    return false;
                }
            }
            return timerInfo != null &&
                ( timerInfo.TimerKind == TimerKind.BuildTimer || 
                  timerInfo.TimerKind == TimerKind.HealTimer);
        }

        /// <summary>
        /// Mirrors CanAskForHelp with the list test inverted: it animates only timers already in
        /// the help list, while keeping the same timer-kind and VIP-cell rules.
        /// </summary>
        public bool CanAnimateHelp(TimerId timerId)
        {
            if (timerId == null || _userAllianceInfo == null)
            {
                return false;
            }
            if (_myHelpsList != null && !_myHelpsList.AllianceHelps.Any((h) => h.TimerId.Id == timerId.Id))
            {
                return false;
            }
            var timerInfo = Game.Timers.GetTimerInfo(timerId);
            if (timerInfo == null)
            {
                return false;
            }
            if (timerInfo.TimerKind == TimerKind.BuildTimer)
            {
                var cell = Game.State.City.GetCellWithTimer(timerId);
                if (cell.State == BuildingCellState.VIP)
                {
                    return false;
                }
            }
            return  (timerInfo.TimerKind == TimerKind.BuildTimer ||
                    timerInfo.TimerKind == TimerKind.HealTimer);
        }

        /// <summary>
        /// Sending resources requires a built Market; otherwise a localized popup is shown instead
        /// of the help tab.
        /// </summary>
        public void SendResourcesHelp(UserInfoCropped userInfo)
        {
            var market = Game.State.City.BuildingContstructed(BuildingType.Market);
            if (!market)
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data() { Content = ScriptLocalization.Get("NeedMarketPopupText") });
            else
            {
                var tab = Game.UI.GetTab<Market_ResourcesHelpTab>(WindowId.MarketResourcesHelp);
                tab.Open(userInfo);
            }
        }
        #endregion
    }
}
