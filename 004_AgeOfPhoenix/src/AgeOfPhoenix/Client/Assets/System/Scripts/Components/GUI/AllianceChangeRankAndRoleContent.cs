/*
 * Edits one alliance member's rank and roles and sends both in one request. Show loads the
 * member's current values into working fields, binds, then syncs the role toggles. SelectRank and
 * OnRoleChecked change the working copy and raise the bound properties. CheckForPunished and
 * CheckEditMode keep the punished role exclusive. HasChanges compares the working copy with the
 * member's stored values.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class AllianceChangeRankAndRoleContent : PopupContent
    {
        [SerializeField] private Transform _rolesContent;
        [SerializeField] private Transform _roleItem;
        [SerializeField] private List<ToggleWithId> _toggles = new List<ToggleWithId>();

        private AllianceMemberRank _selectedRank;
        private UserInfoCropped _user;
        private List<int> _roles;
        private bool _initMode;

        /// <summary>
        /// True while the working roles hold the punished role; CheckEditMode reads it to lock the
        /// other toggles.
        /// </summary>
        [Binding.Bindable]
        bool IsPunished => _roles.Contains((int) AllianceMemberRole.PunishedRole);

        [Binding.Bindable]
        public bool RankIsSelected(int rank) => (int) _selectedRank == rank;

        /// <summary>
        /// Compares the roles as unordered sets, using equal counts plus containment both ways.
        /// With the same rank, roles {1,2} against stored {2,1} give false, while adding or
        /// removing any role gives true.
        /// </summary>
        [Binding.Bindable]
        public bool HasChanges => _selectedRank != _user.Rank || _roles.Count != _user.AllianceMemberRoles.Count ||
                                  _roles.Any(role => !_user.AllianceMemberRoles.Contains(role)) ||
                                  _user.AllianceMemberRoles.Any(role => !_roles.Contains(role));

        protected override void Show(object data)
        {
            // The working fields are set before base.Show and the rebind because the bindable
            // members read _user and _roles.
            _user = data as UserInfoCropped;
            _selectedRank = _user.Rank;
            _roles = _user.AllianceMemberRoles;
            base.Show(data);
            MakeBindReadyAndRebindAll();
            InitToggles();
        }

        private void InitToggles()
        {
            // Setting isOn raises each toggle's value-changed event. If OnRoleChecked is wired to
            // it, this flag makes it return early so _roles is not rebuilt from a half-synced
            // toggle set.
            _initMode = true;

            foreach (var roleItem in _toggles)
                roleItem.isOn = _roles.Contains(roleItem.Id);

            CheckEditMode();

            _initMode = false;
        }

        public void SelectRank(int rank)
        {
            // Ranks compare by numeric value. With the player's own rank at 3, choosing 4 shows an
            // error and keeps the old selection, while 3 or lower is accepted.
            if (rank > (int) Game.State.AllianceRank)
            {
                UI.Manager.ShowError(ScriptLocalization.CantSetRankUpperThanYour);

                return;
            }

            _selectedRank = (AllianceMemberRank) rank;

            RaisePropertyChanged("RankIsSelected");
            RaisePropertyChanged("HasChanges");
        }

        public void OnRoleChecked()
        {
            if (_initMode)
                return;

            // Rebuilds the working roles from the toggles that are on, in toggle order.
            _roles = _toggles
                    .Where(role => role.isOn)
                    .Select(role => role.Id)
                    .ToList();

            CheckForPunished();
            CheckEditMode();

            RaisePropertyChanged("RoleIsChecked");
            RaisePropertyChanged("IsPunished");
            RaisePropertyChanged("HasChanges");
        }

        private void CheckForPunished()
        {
            // When the punished role is on, every other toggle is switched off and _roles is
            // rebuilt, so punished is left as the only role.
            if (_toggles.Any(role => role.isOn && role.Id == (int) AllianceMemberRole.PunishedRole)) //punished
            {
                _toggles.ForEach(item =>
                {
                    if (item.Id != (int) AllianceMemberRole.PunishedRole)
                        item.isOn = false;
                });

                _roles = _toggles
                        .Where(role => role.isOn)
                        .Select(role => role.Id)
                        .ToList();
            }
        }

        private void CheckEditMode()
        {
            // Each toggle first takes the permission to change roles. When that is allowed, every
            // toggle except the punished one is locked while the member is punished, so only the
            // punished toggle can be unticked.
            foreach (var role in _toggles)
            {
                var interactable = Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ChangeAHRole);
                role.interactable = interactable;

                if (role.Id == (int) AllianceMemberRole.PunishedRole || !interactable)
                    continue;

                role.interactable = !IsPunished;
            }
        }

        public void ApplyRankAndRoles()
        {
            var request = new SetRankAndRoleRequest
            {
                UserId = _user.UserId,
                Rank = (int) _selectedRank,
                Roles = _roles
            };

            // On success all popups close; on failure the error id from the reply is shown and
            // this popup stays open.
            Rpc.AssignRoleAndRank(request).Then(ack =>
            {
                if (ack.Result)
                    UI.Manager.CloseAllPopups(this);
                else
                    UI.Manager.ShowError(ack.ErrorMessageId);
            });
        }
    }
}
