/*
 * Shows one alliance member as a row with bound name, rank, influence, online flag and role icons,
 * and routes that member's row actions. An Init overload fills the shared fields from one of three
 * input types. Each overload must finish with MakeBindReadyAndRebindAll so the bound properties
 * reread the new state. The help variants set _widgetKind, plus _hallId and _ignoreMyself for the
 * alliance hall case, before they delegate to Init. That way the rebind already sees those values.
 * The same fields later decide the user-menu flag and which resources-help tab SendResourcesHelp
 * opens.
 */
using System;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Extensions;
using UnityEngine;
using UnityEngine.UI;
using AgeOfPhoenix.Client.Assets.System.Core;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI
{
    public class GenericAllianceMemberWidget : APropertyBindableBehaviour
    {
        [SerializeField]
        private Transform _roleContainer;
        [SerializeField]
        private Transform _rolePrefab;

        private MemberWidgetKind _widgetKind;

        private UserInfoCropped _user;
        private string _blacklistComment;
        private bool _onlineStatus;

        private AllianceHallId _hallId;
        private bool _isMyAlliance = true;
        /// <summary>
        /// When true, the player's own row gets no user menu; only the alliance hall help inits
        /// clear it.
        /// </summary>
        private bool _ignoreMyself = true;

        
        public Action OnAppointChiefCallback;


        [Bindable] public UserInfoCropped UserInfo { get { return _user; } }

        [Bindable]
        public string Name
        {
            get { return _user.UserName; }
        }

        [Bindable]
        public string Rank
        {
            get { return ScriptLocalization.Get(_user.Rank + "_NameSingle"); }
        }

        [Bindable]
        public string InfluenceText
        {
            get { return _user.Influence.ToCommaString(); }
        }

        [Bindable] public bool IsUserMenuEnabled
        {
            // Enabled only for the player's own alliance, and for the player's own row only when
            // _ignoreMyself is false. For example, the player's own row in a plain member list
            // gives false.
            get { return _isMyAlliance && (Game.State.StartUserInfo.UserId.Id != _user.UserId.Id || !_ignoreMyself); }
        }

        [Bindable]
        public string BlacklistComment
        {
            // Shown as an empty string when no comment was set, so a bound text never receives
            // null.
            get { return _blacklistComment == null ? string.Empty : _blacklistComment; }
        }

        [Bindable(ReturnType = typeof(MemberWidgetKind))]
        public Enum WidgetKind
        {
            get { return _widgetKind; }
        } 

        [Bindable]
        public bool IsMyAlliance
        {
            get { return _isMyAlliance; }
        }

        [Bindable]
        public bool IsOnline
        {
            get { return _onlineStatus; }
        }
        
        public void Init(UserInfoOnlineStatus userStatus, bool isMyAlliance = true)
        {
            _user = userStatus.MembersInfo;
            _onlineStatus = userStatus.IsOnline;
            _isMyAlliance = isMyAlliance;
            InitRoles();

            MakeBindReadyAndRebindAll();
        }

        public void Init(UserInfoCropped user, bool isMyAlliance = true)
        {
            _user = user;    
            _isMyAlliance = isMyAlliance;         
            InitRoles();

            MakeBindReadyAndRebindAll();
        }

        /// <summary>
        /// Unlike the other overloads, this one does not rebuild role icons, and it leaves
        /// _isMyAlliance and _widgetKind at whatever they held before.
        /// </summary>
        public void Init(BannedUser user)
        {
            _user = user.User;
            _blacklistComment = user.Comment;

            MakeBindReadyAndRebindAll();
        }

        public void InitForHelp(UserInfoCropped user)
        {
            // Set before Init because Init ends with the rebind that publishes WidgetKind.
            _widgetKind = MemberWidgetKind.Help;

            Init(user);
        }

        public void InitForHelp(UserInfoOnlineStatus user)
        {
            _widgetKind = MemberWidgetKind.Help;
            Init(user);
        }

        public void InitForAllianceHallHelp(UserInfoCropped user, AllianceHallId hallId)
        {
            _hallId = hallId;
            // Lets the player's own row keep its user menu in the alliance hall help list.
            _ignoreMyself = false;
            InitForHelp(user);
        }

        public void InitForAllianceHallHelp(UserInfoOnlineStatus user, AllianceHallId hallId)
        {
            _hallId = hallId;
            _ignoreMyself = false;
            InitForHelp(user);
        }

        private void InitRoles()
        {
            // Widgets without a role container skip icons entirely.
            if (_roleContainer == null) return;

            // Clears icons from any earlier Init so repeated Init calls do not stack duplicates.
            foreach (Transform child in _roleContainer)
            {
                Destroy(child.gameObject);
            }

            // A member punished by the alliance shows only the ChiefRole icon, and none of their
            // own roles.
            if (_user.IsPunishedByAlliance())
            {
                FillRole(AllianceMemberRole.ChiefRole);
                return;
            }

            foreach (var role in _user.AllianceMemberRoles)
            {
                FillRole((AllianceMemberRole) role);
            }
        }

        private void FillRole(AllianceMemberRole role)
        {
            // The prefab copy is activated explicitly, so the prefab itself can stay inactive in
            // the scene.
            var newRole = Instantiate(_rolePrefab);
            newRole.gameObject.SetActive(true);
            newRole.SetParent(_roleContainer, false);


            var icon = newRole.GetComponentInChildren<Image>(true);
            AsyncImageUtils.Set(icon, role.LoadIcon());
        }

        public void OpenPlayerInfo()
        {
            _user.ShowInfo();
        }

        public void OpenUserMenuPopup()
        {
            UI.OpenPopup(PopupId.UserMenuPopup, _user);
        }

        public void AppointChief()
        {
            // The RPC only runs when the popup invokes AppointAction, and OnAppointChief handles
            // the acknowledgement.
            UI.OpenPopup(PopupId.AllianceTransferPowerPopup, new AllianceTransferPowerContent.Data()
            {
                UserInfo = _user,
                AppointAction = () => Rpc.ChangeAllianceChief(_user.UserId).Then(OnAppointChief)
            });
        }

        private void OnAppointChief(BoolAck boolAck)
        {
            // On failure nothing happens here. On success every UI window is closed before the
            // optional callback runs.
            if (boolAck.Result)
            {
                UI.Manager.CloseAll();
                
                if (OnAppointChiefCallback != null)
                {
                    OnAppointChiefCallback.Invoke();
                }
                
            }
        }

        public void OpenBlacklistMenu()
        {
            UI.OpenPopup(PopupId.BlacklistUserMenuPopup,
                new BannedUser
                {
                    User = _user,
                    Comment = _blacklistComment
                });
        }

        public void SendResourcesHelp()
        {
            // A hall id set by InitForAllianceHallHelp sends help through the alliance hall tab;
            // otherwise the market resources-help tab is used.
            if (_hallId != null)
            {
                UI.GetTab<AllianceHall_ResourcesHelpTab>(WindowId.AllianceHallResourcesHelp, 0).Open(_user, _hallId);
            }
            else
            {
                UI.GetTab<Market_ResourcesHelpTab>(WindowId.MarketResourcesHelp, 0).OpenForUser(_user);
            }
        }
    }
}
