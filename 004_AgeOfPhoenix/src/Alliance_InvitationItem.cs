/*
 * Represents one row in the alliance invitations list. It shows a player's avatar, name,
 * influence, location and send time from an AllianceSubmissionRequest, and whether the current
 * user may accept, decline or recall it. The owning list calls Initialize to fill or reuse the
 * row, and the bound getters then read the stored request. The public handlers send the matching
 * RPC for the request's user id and show the server's error message when the result is false.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class Alliance_InvitationItem : APropertyBindableBehaviour
{
	[Bindable]
    private UserInfoCropped UserInfo
    {
        get { return InfoIsNull ? null : _request.UserInfo; }
    }

    [Bindable]
    private AsyncSprite Icon
    {
        get { return InfoIsNull ? null : IconPreloader.LoadAvatar(_request.UserInfo.UserAvatarInfo); }
    }

    [Bindable]
    private string Name
    {
        get { return InfoIsNull ? string.Empty : _request.UserInfo.UserName; }
    }

    [Bindable]
    private string Influence
    {
        get { return InfoIsNull ? string.Empty : _request.UserInfo.Influence.ToCommaString(); }
    }

    [Bindable]
    private string Coordinates
    {
        get { return InfoIsNull ? string.Empty : _request.UserInfo.UserLocation.ToTagString(); }
    }

    [Bindable]
    private string SentDate
    {
        get { return InfoIsNull ? string.Empty : _request.UtcTicks.ToDateTimeString(); }
    }

    [Bindable]
    private bool CanAcceptRequest
    {
        get
        {
            return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.AcceptSubmissionRequest);
        }
    }

    [Bindable]
    private bool CanDeclineRequest
    {
        get
        {
            return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.DeclineSubmissionRequest);
        }
    }

    [Bindable]
    private bool CanRecallRequest
    {
        get
        {
            return Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.RecallInvite);
        }
    }

    /// <summary>
    /// Guards every data getter, so a row with no request yet, or a request without user info,
    /// binds to null or empty strings instead of throwing.
    /// </summary>
    private bool InfoIsNull
    {
        get { return _request == null || _request.UserInfo == null; }
    }

    /// <summary>
    /// Exposed as Enum with ReturnType set, so the binder treats the value as a SubmissionType.
    /// </summary>
    [Bindable(ReturnType = typeof(SubmissionType))]
    private Enum SubmissionType
    {
        get
        {
            return _submissionType;
        }
    }

    private SubmissionType _submissionType;
    private AllianceSubmissionRequest _request;
    
    /// <summary>
    /// Bindings are switched off while both fields are swapped and switched back on with a full
    /// rebind, so a reused row never binds the new request together with the old submission type.
    /// </summary>
    public void Initialize(AllianceSubmissionRequest request, SubmissionType submissionType)
    {
        MakeBindUnready();
        _request = request;
        _submissionType = submissionType;
        MakeBindReadyAndRebindAll();
    }

    public void ShowUserInfo()
    {
        _request.UserInfo.ShowInfo();
    }

    public void CancelInvitation()
    {
        Rpc.RecallInvitation(_request.UserInfo.UserId).Then(res =>
        {
            if (!res.Result)
            {
                UI.Manager.ShowError(res.ErrorMessageId);
            }
        });
    }

    public void RejectRequest()
    {
        Rpc.RejectIncomingAllianceRequest(_request.UserInfo.UserId).Then(res =>
        {
            if (!res.Result)
            {
                UI.Manager.ShowError(res.ErrorMessageId);
            }
        });
    }

    /// <summary>
    /// When acceptance fails with AllianceFull, the error is shown and the request is then rejected
    /// too, which removes it from the incoming list; any other failure only shows the error.
    /// </summary>
    public void AcceptToAlliance()
    {
        Rpc.AcceptIncomingAllianceRequest(_request.UserInfo.UserId).Then(res =>
        {
            if (!res.Result)
            {
                UI.Manager.ShowError(res.ErrorMessageId);
                if (res.ErrorMessageId == ErrorMessageId.AllianceFull)
                {
                    RejectRequest();
                }
            }
        });
    }

    /// <summary>
    /// Does nothing unless the bound argument is a KingdomLocation.
    /// </summary>
    public void GoToCoordinates(object obj)
    {
        if (obj is KingdomLocation)
        {
            (obj as KingdomLocation).Open();
        }
    }
}
