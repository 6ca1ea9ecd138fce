/*
 * Lists the help requests other alliance members have open and lets the player help one or all of
 * them. The list is fetched with GetAvailableAllianceHelpsList and rebuilt from scratch on each
 * answer. It is fetched again whenever the alliance manager reports a change in the number of
 * helps, for as long as the tab's Lifetime lasts.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Alliance_HelpUpgradeTab : AnItemsTab
{
    [SerializeField]
    Alliance_HelpUpgradeItem _itemPrefab;

    [Bindable]
    bool HaveRequests { get; set; }

    public override void Open()
    {
        OpenWindow();
    }

    protected override void ActivateCore(object data)
    {
        ResetScrollPosition(true);
        RequestHelps();
        Game.State.AlliancesManager.SubscribeNumberOfHelpChanged(Lifetime, (r) => { RequestHelps(); });

        MakeBindReadyAndRebindAll();
    }

    void RequestHelps()
    {
        Game.Rpc.GetAvailableAllianceHelpsList(Void.Instance)
            .Then(FillHelpList);
    }

    void FillHelpList(AllianceHelpsList helpsList)
    {
        ClearContainer(_itemsContainer);
        
        HaveRequests = helpsList.HelpRequests.Count > 0;


        this.FillItems(_itemsContainer, _itemPrefab, helpsList.HelpRequests,
            (prefab, item) => prefab.Init(item));

        RebindAll();
    }

    public void HelpAllClick()
    {
        var widgets = _itemsContainer.GetComponentsInChildren<Alliance_HelpUpgradeItem>();

        // One help RPC is sent per listed row without waiting for replies, and the list is
        // reloaded right after.
        foreach (var helpId in widgets.Select(i => i.HelpId).ToList())
        {
            Game.Rpc.HelpAllianceMember(helpId);
        }
        RequestHelps();
    }
}
