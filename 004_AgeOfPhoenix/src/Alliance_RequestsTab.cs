/*
 * Shows incoming and outgoing alliance requests in one container, switched by either of two
 * bindable properties that share _isIncoming. Activation subscribes to invite changes for the
 * tab's Lifetime and runs Init. Init resets the counts, requests the invites by RPC and subscribes
 * to alliance info changes. When a changed alliance is the user's own, all UI is closed and the
 * alliance tab opens. Each reply stores the list, recounts both sides and refills the side
 * currently chosen. Rejecting a row triggers a fresh request.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

/// <summary>
/// Alliance requests tab script
/// </summary>
public class Alliance_RequestsTab : AnItemsTab
{
    [SerializeField]
    private Transform _incomingCounter;

    [SerializeField]
    private Transform _outcomingCounter;

    [SerializeField]
    private Alliance_RequestItem _itemPrefab;

    /// <summary>
    /// Both counts are reset to 0 by Init and hold that value until the RPC reply recounts them.
    /// </summary>
    private int _incomingCount;
    private int _outcomingCount;
    private AllianceInvitesList _invitesList;

    [Binding.Bindable]
    private string IncomingRequestsCount => _incomingCount.ToString();

    [Binding.Bindable]
    private bool ShowIncomingRequestsCounter => _incomingCount > 0;

    [Binding.Bindable]
    private string OutcomingRequestsCount => _outcomingCount.ToString();

    [Binding.Bindable]
    private bool ShowOutcomingRequestsCounter => _outcomingCount > 0;

    [Binding.Bindable]
    private bool ShowNoRequestsPanel => _isIncoming && _incomingCount > 0 || !_isIncoming && _outcomingCount > 0;

    /// <summary>
    /// 0 selects incoming and any other value selects outgoing, so 1 or 2 both show outgoing.
    /// Setting the side already shown returns early without refilling.
    /// </summary>
    [Binding.Bindable]
    private int RequestsTabIndex
    {
        get => _isIncoming ? 0 : 1;
        set
        {
            var valueBool = value == 0;
            if (_isIncoming == valueBool)
                return;

            _isIncoming = valueBool;
            FillRequests(_isIncoming);
        }
    }

    /// <summary>
    /// Backed by the same field as RequestsTabIndex, so setting one changes what the other reads.
    /// </summary>
    [Binding.Bindable]
    private bool IsIncomingTab
    {
        get => _isIncoming;
        set
        {
            if (_isIncoming == value)
                return;

            _isIncoming = value;
            FillRequests(value);
        }
    }

    /// <summary>
    /// Starts true, so the first fill shows incoming requests. Init does not reset it, so the
    /// chosen side survives refreshes.
    /// </summary>
    private bool _isIncoming = true;

    /// <summary>
    /// Open Alliance_RequestsTab window
    /// </summary>
    public override void Open()
    {
        // Counters are hidden before opening and again in DeactivateCore, so they start hidden on
        // each opening.
        _incomingCounter.gameObject.SetActive(false);
        _outcomingCounter.gameObject.SetActive(false);

        OpenWindow();
    }

    protected override void ActivateCore(object data)
    {
        // Bound to the tab's Lifetime, so each change in the user's invites reruns Init and
        // refetches the list.
        Game.State.AlliancesManager.SubscribeUserInvitesChanged(Lifetime, Init);
        Init();
    }

    private void Init()
    {
        _incomingCount = 0;
        _outcomingCount = 0;

        Rpc.GetAllianceInvites(Void.Instance).Then(OnAllianceRequestsChange);

        Game.State.AlliancesManager.SubscribeAllianceInfoChanged(Lifetime, info =>
        {
            if (!Game.State.AlliancesManager.IsMyAlliance(info)) 
                return;

            Game.UI.Manager.CloseAll();
            Game.State.AlliancesManager.OpenAllianceTab();
        });

        MakeBindReadyAndRebindAll();
    }

    private void OnAllianceRequestsChange(AllianceInvitesList invitesList)
    {
        _invitesList = invitesList;
        _outcomingCount = _invitesList.OutcomingRequests.Count;
        _incomingCount = _invitesList.IncomingRequests.Count;

        FillRequests(_isIncoming);
    }

    /// <summary>
    /// Fills alliance requests scroll view with data according to its type
    /// (incoming or outgoing requests)
    /// </summary>
    private void FillRequests(bool isIncoming)
    {
        ClearContainer(_itemsContainer);

        // _invitesList is set only by OnAllianceRequestsChange; before the first reply arrives the
        // list stays empty, and that reply fills the side chosen by then.
        if (_invitesList != null)
            this.FillItems(_itemPrefab, isIncoming ? _invitesList.IncomingRequests : _invitesList.OutcomingRequests,
                (item, invite) => 
                {
                    // isIncoming is the value passed to this fill, so every row gets the direction
                    // of the side being shown.
                    item.Initialize(invite, isIncoming, OnRejectInvite);
                });

        RebindAll();
    }

    /// <summary>
    /// The whole list is refetched instead of removing one row, so the counts and the other side
    /// also refresh from the reply.
    /// </summary>
    private void OnRejectInvite()
    {
        Rpc.GetAllianceInvites(Void.Instance).Then(OnAllianceRequestsChange);
    }

    protected override void DeactivateCore()
    {
        _incomingCounter.gameObject.SetActive(false);
        _outcomingCounter.gameObject.SetActive(false);

        base.DeactivateCore();
    }

    public override uint GetNotificationsCount()
    {
        // Taken from the manager's InInvitesCount rather than _incomingCount, so it does not
        // depend on this tab having loaded. The value is cast to uint.
        return (uint)Game.State.AlliancesManager.InInvitesCount;
    }
}
