/*
 * A single row for an alliance invitation or entry request. Initialize must run before binding,
 * because every bindable property reads _invite. It stores the invite, its direction and a
 * callback, fills the info widget, and rebinds. The three actions send RPCs keyed by the invite's
 * alliance id. Cancel and reject call the callback only when the server reports success, and
 * cancel also removes the stored submission from the alliances manager. Accept shows the error
 * message id on failure and never calls the callback.
 */
using MelteLio.StrategyX.Common.Api;
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;

/// <summary>
/// Base alliance request item script
/// </summary>
public class Alliance_RequestItem : Binding.APropertyBindableBehaviour
{
    [UnityEngine.SerializeField]
    private GenericAllianceInfoWidget _allianceInfoWidget;

    private AllianceInvite _invite;
    private AllianceRequestType _requestType;
    /// <summary>
    /// Supplied by the owning tab; it is invoked only after a successful cancel or decline, and
    /// null is allowed because each call uses ?.
    /// </summary>
    private Action _rejectCallback;

    [Binding.Bindable]
    private AllianceBanner AllianceBanner => _invite.AllianceInfo.AllianceBanner;

    [Binding.Bindable]
    private string AllianceNameWithTag => _invite.AllianceInfo.GetNameWithTag();

    [Binding.Bindable]
    private UnityEngine.AsyncSprite AllianceLanguageFlag => AgeOfPhoenix.Client.System.Scripts.IconPreloader.LoadLanguageIcon(_invite.AllianceInfo.Language);

    [Binding.Bindable]
    private string AllianceLanguageName => _invite.AllianceInfo.Language.GetLocalizedLocalName();

    [Binding.Bindable]
    private string SentDate => _invite.UtcTicks.ToDateTimeString();

    [Binding.Bindable]
    private string SentBy => _invite.SenderName;

    /// <summary>
    /// Exposed as Enum with ReturnType set, so the binding knows the concrete enum type behind the
    /// boxed value.
    /// </summary>
    [Binding.Bindable(ReturnType = typeof(AllianceRequestType))]
    private Enum RequestType => _requestType;

    public enum AllianceRequestType
    {
        Incoming,
        Outcoming
    }

    public void Initialize(AllianceInvite invite, bool isIncoming, Action rejectCallback)
    {
        _invite = invite;
        // Any false value maps to Outcoming, so exactly two states exist.
        _requestType = isIncoming ? AllianceRequestType.Incoming : AllianceRequestType.Outcoming;
        _rejectCallback = rejectCallback;

        _allianceInfoWidget.Initialize(_invite.AllianceInfo, true, true);

        MakeBindReadyAndRebindAll();
    }

    public void CancelRequest()
    {
        Rpc.RecallAllianceEntryRequest(_invite.AllianceId).Then(res =>
        {
            if (res.Result)
            {
                // The local submission record is removed only after the server confirms the
                // recall, so the manager never drops a request that still exists.
                State.AlliancesManager.RemoveSubmissionRequests(_invite.AllianceId);
                _rejectCallback?.Invoke();
            }
        });
    }

    public void AcceptInvitation()
    {
        Rpc.AcceptIncomingAllianceInvitation(_invite.AllianceId).Then(res =>
        {
            // On failure the server's error id is shown. On success nothing is done here, and the
            // row's removal is left to other updates.
            if (!res.Result)
                Game.UI.Manager.ShowError(res.ErrorMessageId);
        });
    }

    public void RejectInvitation()
    {
        Rpc.DeclineIncomingAllianceInvitation(_invite.AllianceId).Then(res =>
        {
            if (res.Result)
                _rejectCallback?.Invoke();
        });
    }
}
