/*
 * Lists online alliance members, grouped by rank, so the user can pick one to send aid to. When
 * the user belongs to an alliance, activation fetches the member list, keeps the online members
 * and fills the list. Search then refilters that kept list. Bindable flags tell the view whether
 * the user is outside an alliance and whether a march is free for a caravan. Any change to the
 * user's marches triggers a rebind, so the caravan flag stays current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Market_AidTab : AnItemsTab
{
    [SerializeField] private GenericAllianceMemberWidget MemberPrefab;
    [SerializeField] private AllianceRankItem RankPrefab;
    private List<UserInfoOnlineStatus> _list;
    [Bindable] private string SearchText { get; set; }

    [Bindable]
    private bool NotInClan
    {
        get { return Game.State.AlliancesManager.UserAllianceInfo == null; }
    }

    [Bindable]
    private bool CanSendCaravan
    {
        get { return AgeOfPhoenix.Client.Assets.System.Core.Game.State.MapManager.Context.UserMarches.AvailableMarchesCount > 0; }
    }

    /// <summary>
    /// Calls ActivateCore directly rather than going through the base tab's opening path.
    /// </summary>
    public void Open(object data)
    {
        ActivateCore(data);
    }

    protected override void ActivateCore(object data)
    {
        SearchText = string.Empty;
        if (Game.State.AlliancesManager.UserAllianceInfo != null)
        {
            Rpc.GetAllianceMembers(Game.State.AlliancesManager.UserAllianceInfo.AllianceId)
                .Then(list =>
                      {
                          // Only MembersOnline is kept, so offline members never appear.
                          _list = list.MembersOnline;
                          FillMembersList(_list);
                      });
        }

        // Rebinding on any march change re-evaluates CanSendCaravan.
        AgeOfPhoenix.Client.Assets.System.Core.Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, marchId => { RebindAll(); });
        MakeBindReadyAndRebindAll();
    }

    private void FillMembersList(List<UserInfoOnlineStatus> list)
    {
        // Clearing first lets Search call this again without duplicating rows.
        ClearContainer(_itemsContainer);
        // Ranks appear in the order General, Ensign, Warrior, Rookie. Each rank gets its header
        // even when no member has that rank, and members of any other rank are not listed. Within
        // a rank, higher Influence comes first.
        this.SpawnWidget<AllianceRankItem>(ItemsContainer, RankPrefab).Init(AllianceMemberRank.General);
        this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.General).OrderByDescending(user => user.MembersInfo.Influence),
                       (item, data) => item.InitForHelp(data));

        this.SpawnWidget<AllianceRankItem>(ItemsContainer, RankPrefab).Init(AllianceMemberRank.Ensign);
        this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.Ensign).OrderByDescending(user => user.MembersInfo.Influence),
                       (item, data) => item.InitForHelp(data));

        this.SpawnWidget<AllianceRankItem>(ItemsContainer, RankPrefab).Init(AllianceMemberRank.Warrior);
        this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.Warrior).OrderByDescending(user => user.MembersInfo.Influence),
                       (item, data) => item.InitForHelp(data));

        this.SpawnWidget<AllianceRankItem>(ItemsContainer, RankPrefab).Init(AllianceMemberRank.Rookie);
        this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.Rookie).OrderByDescending(user => user.MembersInfo.Influence),
                       (item, data) => item.InitForHelp(data));
    }

    public void Search()
    {
        // The search is case-sensitive and runs only on members who are online. Before the member
        // list has loaded it does nothing.
        if (_list == null)
            return;
        // An empty or null search text restores the full online list.
        FillMembersList(string.IsNullOrEmpty(SearchText) ? _list : _list.FindAll(m => m.MembersInfo.UserName.Contains(SearchText)));
    }
}
