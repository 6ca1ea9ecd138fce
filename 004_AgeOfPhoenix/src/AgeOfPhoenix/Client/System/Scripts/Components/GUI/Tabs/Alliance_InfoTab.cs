/*
 * Shows one alliance's details in a tab and lets the player request entry, join, or message its
 * chief. Open accepts either a ready AllianceInfo or an AllianceId; an id is first resolved by the
 * GetAllianceInfo RPC, and both paths end in OpenWindow, whose data reaches ActivateCore.
 * ActivateCore stores the info in _info, which every bindable property reads, so none of them can
 * be evaluated before activation. The bindable flags combine _info with the player's own alliance
 * state to decide which buttons show and which are enabled.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Alliance_InfoTab : ATab
    {
        [SerializeField]
        GenericAllianceInfoWidget _infoWidget;

        /// <summary>
        /// Set only in ActivateCore; every bindable getter and button handler dereferences it.
        /// </summary>
        AllianceInfo _info;

        [Bindable]
        string AllianceDescription
        {
            get { return _info.AllianceDescription; }
        }

        [Bindable]
        public bool ShowBottomButtons {
            get {
                var myInfo = Game.State.AlliancesManager.UserAllianceInfo;

                // True unless the player already belongs to this very alliance and is its chief;
                // for example, a chief viewing their own alliance gets false, while a non-member
                // or a plain member gets true.
                return myInfo == null || !(myInfo.AllianceId.Id == _info.AllianceId.Id && Game.State.StartUserInfo.UserId.Id == _info.AllianceChiefId.Id);
            }
        }

        [Bindable]
        bool SendButtonIsEnabled
        {
            get
            {
                // Entry requests apply only to closed alliances: the player must have no alliance,
                // no pending request to this one, and be in the same kingdom.
                return ShowBottomButtons && Game.State.AlliancesManager.UserAllianceInfo == null && _info.AdmissionType == AllianceAdmissionType.Closed && 
                    !Game.State.AlliancesManager.IsSubmissionRequestSent(_info.AllianceId) && _info.AllianceId.KingdomId == Game.State.StartUserInfo.KingdomId;
            }
        }

        [Bindable]
        bool JoinButtonIsEnabled
        {
            get
            {
                // Same rules as the send button but for open admission, with an extra IsMyAlliance
                // check.
                return ShowBottomButtons && Game.State.AlliancesManager.UserAllianceInfo == null && _info.AdmissionType == AllianceAdmissionType.Open && 
                    !Game.State.AlliancesManager.IsSubmissionRequestSent(_info.AllianceId) && !Game.State.AlliancesManager.IsMyAlliance(_info) && _info.AllianceId.KingdomId == Game.State.StartUserInfo.KingdomId;
            }
        }

        public override void Open(object info)
        {
            // An AllianceId is fetched from the server first; any other value goes to OpenWindow
            // unchanged and must be an AllianceInfo, since ActivateCore casts it.
            var allianceId = info as AllianceId;
            if (allianceId != null)
            {
                Game.Rpc.GetAllianceInfo(allianceId)
                    .Then(OpenWindow);
            }
            else
            {
                OpenWindow(info);
            }
        }

        public void Open(AllianceInfo info)
        {
            OpenWindow(info);
        }

        public void Open(AllianceId allianceId)
        {
            Game.Rpc.GetAllianceInfo(allianceId)
                .Then(OpenWindow);
        }

        protected override void ActivateCore(object data)
        {
            _info = (AllianceInfo)data;

            _infoWidget.Initialize(_info, true, true);

            // The tab title depends on whether this is the player's alliance, while the window
            // title is the alliance name.
            SetTitleKey(Game.State.AlliancesManager.IsMyAlliance(_info) ? "Al_MyAlliance" : "Info_tab");
            ParentWindow.SetLocalizedTitle(_info.AllianceName);

            MakeBindReadyAndRebindAll();
        }

        public void SendEntryRequest()
        {
            // Guards against a membership gained since the buttons were bound: the player is told
            // which alliance they already belong to, and no request is sent.
            if (Game.State.AlliancesManager.UserAllianceInfo != null)
            {
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = string.Format(I2.Loc.ScriptLocalization.AlNowYouAreMember, Game.State.AlliancesManager.UserAllianceInfo.GetNameWithTag())});
                return;
            }

            Game.Rpc.SendAllianceEntryRequest(_info.AllianceId)
                .Then((responce) =>
                    {
                        if (!responce.Result)
                        {
                            Game.UI.Manager.ShowError(responce.ErrorMessageId);
                        }
                        else
                        {
                            // On success the bindings are refreshed, so the button flags, which
                            // check IsSubmissionRequestSent, are recomputed.
                            RebindAll();
                        }
                    });
        }

        public void JoinToAlliance()
        {
            if (Game.State.AlliancesManager.UserAllianceInfo != null)
            {
                Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data { Content = string.Format(I2.Loc.ScriptLocalization.AlNowYouAreMember, Game.State.AlliancesManager.UserAllianceInfo.GetNameWithTag())});
                return;
            }

            Game.Rpc.JoinAlliance(_info.AllianceId)
                .Then((responce) =>
                {
                    if (!responce.Result)
                    {
                        Game.UI.Manager.ShowError(responce.ErrorMessageId);
                    }
                    else
                    {
                        // A successful join closes every open window rather than refreshing this
                        // tab.
                        Game.UI.Manager.CloseAll();
                    }
                });
        }

        public void WriteToAllianceLeader()
        {
            // Opens the private chat addressed to the alliance chief's user id.
            Game.UI.GetTab<Chat_PrivateTab>(WindowId.PrivateChat).OpenWith(_info.AllianceChiefId);
        }
    }
}
