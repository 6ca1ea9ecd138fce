/*
 * Drives the alliance management tab. Bindable flags tell the bound view which management actions
 * the current user may take, and the public handlers open the matching popups or tabs or send
 * requests. Most flags are read live from Game.State.AlliancesManager on each rebind, so the tab
 * keeps no alliance state of its own. ActivateCore makes bindings ready and subscribes, for the
 * tab's Lifetime, to alliance info changes and invite changes; those callbacks retitle the window
 * and either rebind everything or raise single property changes. Banner edits and disbanding go
 * through popups whose callbacks end in a server call.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.Events;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Alliance_ManagementTab : ATab
    {
        [Bindable]
        private bool IamChief
        {
            get { return Game.State.AlliancesManager.IamChief; }
        }
        [Bindable]
        private bool CanChangeAdmissionType
        {
            get
            {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ChangeAdmissionType);
            }
        }
        [Bindable]
        private bool CanViewIncomingRequests
        {
            get
            {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ViewSubmissionRequests);
            }
        }
        /// <summary>
        /// Checks the same ViewSubmissionRequests permission as the incoming-requests flag, so the
        /// two buttons are shown or hidden together.
        /// </summary>
        [Bindable]
        private bool CanViewOutcomingRequests
        {
            get
            {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ViewSubmissionRequests);
            }
        }

        /// <summary>
        /// Raised by name from the invites-changed callback in ActivateCore, together with
        /// IncomingRequestsCount; renaming either property without changing those strings leaves
        /// the badge stale.
        /// </summary>
        [Bindable]
        private bool ShowIncomingRequestsNotifications
        {
            get { return Game.State.AlliancesManager.InInvitesCount > 0; }
        }

        [Bindable]
        private string IncomingRequestsCount
        {
            get { return Game.State.AlliancesManager.InInvitesCount.ToString(); }
        }

        [Bindable]
        private bool CanChangeAllianceName
        {
            get
            {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ChangeAllianceNameAction);
            }
        }
        [Bindable]
        private bool CanChangeAllianceBanner
        {
            get
            {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ChangeAllianceBannerAction);
            }
        }
        [Bindable]
        private bool CanChangeAllianceDescription
        {
            get
            {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.ChangeAllianceDescriptionAction);
            }
        }
        /// <summary>
        /// Gated on chief status alone, not on a permission lookup like the other action flags.
        /// </summary>
        [Bindable]
        private bool CanTransferPower
        {
            get { return IamChief; }
        }
        [Bindable]
        private bool CanDisbandAlliance
        {
            get
            {
                return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.DisbandAllianceAction);
            }
        }


        /// <summary>
        /// Bindings are made ready first so the rebind picks up the current permission flags. Data
        /// may be any object, and the title is set only when it is an AllianceInfo; otherwise the
        /// previous title stays until an info change arrives.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            MakeBindReadyAndRebindAll();
            AllianceInfo info = data as AllianceInfo;
            if (info != null)
            {
                ParentWindow.SetLocalizedTitle(info.AllianceName);
            }
            Game.State.AlliancesManager.SubscribeAllianceInfoChanged(Lifetime, OnAllianceInfoChange);
            Game.State.AlliancesManager.SubscribeAllianceInvitesChanged(Lifetime, () =>
            {
                RaisePropertyChanged("IncomingRequestsCount");
                RaisePropertyChanged("ShowIncomingRequestsNotifications");
            });
        }

        /// <summary>
        /// The allianceId argument is not used; the title and the history entry are always taken
        /// from the user's own alliance info. Writing that info into HistoryData means that
        /// returning to this tab through window history passes the updated info rather than the
        /// info it was first opened with. RebindAll then re-reads every bindable flag against the
        /// new state.
        /// </summary>
        private void OnAllianceInfoChange(AllianceId allianceId)
        {
            ParentWindow.SetLocalizedTitle(Game.State.AlliancesManager.UserAllianceInfo.AllianceName);
            if (ParentWindow.HistoryData != null)
            {
                ParentWindow.HistoryData.Data = Game.State.AlliancesManager.UserAllianceInfo;                
            }
            RebindAll();
        }

        public override bool AvailableToShow(object data)
        {
            var rank = Game.State.StartUserInfo.Rank;
            // The tab is shown only for the Chief rank. Other ranks are hidden even if they hold
            // some management permissions.
            return rank == AllianceMemberRank.Chief;
        }

        public void ChangeAllianceAdmission()
        {
            UI.OpenPopup(PopupId.AllianceAdmissionPopup);
        }

        public void ViewIncomingRequests()
        {
            UI.GetTab<Alliance_InvitationsTab>(WindowId.AllianceInvitations).Open(SubmissionType.Incoming);
        }

        public void ViewSentInvitations()
        {
            UI.GetTab<Alliance_InvitationsTab>(WindowId.AllianceInvitations).Open(SubmissionType.Sent);
        }

        public void ChangeAllianceName()
        {
            UI.OpenPopup(PopupId.AllianceChangeNamePopup);
        }

        /// <summary>
        /// The editor gets a new AllianceBanner filled from the current colour, logo and shield
        /// rather than the instance held in UserAllianceInfo, so OnBannerChanged can still compare
        /// the edited result against the stored banner.
        /// </summary>
        public void ChangeAllianceBanner()
        {
            var banner = Game.State.AlliancesManager.UserAllianceInfo.AllianceBanner;
            var newBanner = new AllianceBanner()
            {
                AllianceColorCode = banner.AllianceColorCode,
                AllianceLogoSkin = banner.AllianceLogoSkin,
                AllianceShieldSkin = banner.AllianceShieldSkin
            };
            UI.OpenPopup(PopupId.AllianceBannerEditorPopup, new AllianceBannerEditorContent.Data()
            {
                Banner = newBanner,
                IsEditMode = true,
                OnEndEdit = OnBannerChanged
            });
        }

        /// <summary>
        /// Sends the RPC only when at least one of the three fields differs. For example, changing
        /// just the colour code still sends it, while ending the edit with colour, logo and shield
        /// all unchanged sends nothing.
        /// </summary>
        private void OnBannerChanged(AllianceBanner newBanner)
        {
            var currentBanner = Game.State.AlliancesManager.UserAllianceInfo.AllianceBanner;
            if (currentBanner.AllianceColorCode == newBanner.AllianceColorCode &&
                currentBanner.AllianceLogoSkin == newBanner.AllianceLogoSkin &&
                currentBanner.AllianceShieldSkin == newBanner.AllianceShieldSkin)
            {
                return;
            }

            Rpc.ChangeAllianceBanner(newBanner);
        }

        public void ChangeAllianceDescription()
        {
            UI.OpenPopup(PopupId.AllianceChangeDescriptionPopup);
        }

        public void TransferPower()
        {
            UI.GetTab<Alliance_TransferPowerTab>(WindowId.AllianceTransferPower).Open();
        }

        /// <summary>
        /// Uses two nested yes/no popups: accepting the first opens a second one with a warning
        /// title, and only accepting that second one calls DisbandAlliance.
        /// </summary>
        public void DisbandAlliance()
        {
            UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data()
            {
                Content = I2.Loc.ScriptLocalization.Leader_Disband_Alliance,
                AcceptEvent = new UnityAction(() =>
                {
                    UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data()
                    {
                        Content = I2.Loc.ScriptLocalization.Leader_Disband_Alliance_Confirm,
                        Title = I2.Loc.ScriptLocalization.warning,
                        AcceptEvent = new UnityAction(() =>
                        {
                            Game.State.AlliancesManager.DisbandAlliance().Then(OnAllianceDisbandSuccess);
                        })
                    });
                })
            });
        }

        /// <summary>
        /// Closes every window only when the server reports success; on a false result the UI stays
        /// as it is.
        /// </summary>
        private void OnAllianceDisbandSuccess(BoolAck boolAck)
        {
            if (boolAck.Result)
            {
                UI.Manager.CloseAll();
            }
        }
    }
}
