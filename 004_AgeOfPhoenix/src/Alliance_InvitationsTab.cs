/*
 * Lists an alliance's incoming requests or its sent invitations in an infinite scroll. Open
 * records which kind to show before opening the window, and ActivateCore uses that value for the
 * title and the empty-list text. GetRequests fetches the full list from the server and replaces
 * the cached one. The scroll pulls rows through the IContentFiller methods and reuses
 * Alliance_InvitationItem rows.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class Alliance_InvitationsTab : AnItemsTab, IContentFiller
{
    [SerializeField]
    private Alliance_InvitationItem _itemPrefab;
    [SerializeField]
    private InfiniteScroll _infiniteScroll;

    private SubmissionType _requestsType;
    private List<AllianceSubmissionRequest> _list = new List<AllianceSubmissionRequest>();

    [Bindable]
    private bool HaveRequests { get; set; }
    
    [Bindable]
    private string NoRequestsText { get; set; }

    /// <summary>
    /// _requestsType must be set before OpenWindow, because activation reads it for the title, the
    /// empty-list text and the request.
    /// </summary>
    public void Open(SubmissionType type)
    {
        _requestsType = type;
        OpenWindow(null);
    }

    protected override void ActivateCore(object data)
    {
        // Starts true so the empty-list message stays hidden until the server reply says
        // otherwise.
        HaveRequests = true;
        ParentWindow.SetTitle(_requestsType == SubmissionType.Incoming ? "Al_IncomingRequests" : "Al_InvitationsSent");
        NoRequestsText = _requestsType == SubmissionType.Incoming
            ? ScriptLocalization.No_IncomingRequests
            : ScriptLocalization.No_InvitationsSent;
        MakeBindReadyAndRebindAll();

        // Only forward navigation clears and refetches the list; coming back through history keeps
        // the previous list and scroll position.
        if (UI.Manager.GetHistoryDirection() == AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.UIHistoryMoveDirection.Forward)
        {
            _list.Clear();
            _infiniteScroll.RebuildContent();
            _infiniteScroll.horizontalNormalizedPosition = 1f;
            GetRequests();
        }

        // Every invite change refetches the whole list for the current type.
        Game.State.AlliancesManager.SubscribeAllianceInvitesChanged(Lifetime, GetRequests);
    }

    private void GetRequests()
    {
        GetAllianceSubmissionsRequest request = new GetAllianceSubmissionsRequest() {SubmissionType = _requestsType};
        Rpc.GetAllianceSubmissionRequests(request).Then(res =>
        {
            HaveRequests = res.SubmissionRequests.Count > 0;
            _list = res.SubmissionRequests;
            _infiniteScroll.RefreshContent();
            RebindAll();
        });
    }
    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        if (obj == null)
        {
            obj = Instantiate(_itemPrefab.gameObject);
        }

        var item = obj.GetComponent<Alliance_InvitationItem>();
        item.Initialize(_list[index], _requestsType);

        var itemRt = obj.GetComponent<RectTransform>();
        // Every row is forced to a height of 300, keeping its current width.
        itemRt.sizeDelta = new Vector2(itemRt.sizeDelta.x, 300f);

        return obj;
    }
    public int GetItemCount()
    {
        return _list.Count;
    }
    public int GetItemType(int index)
    {
        return 0;
    }
}
