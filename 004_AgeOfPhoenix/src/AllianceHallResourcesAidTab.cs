/*
 * Lists the user's alliance members in groups by rank, each row set up for resource aid to the
 * hall passed to Open. Open saves the hall id before opening the window, so every member row built
 * later gets it. Activation clears the search text and, if the user is in an alliance, asks the
 * server for the member list. The reply is cached in _list and drawn, and Search filters that
 * cache.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using System.Linq;

public class AllianceHallResourcesAidTab : AnItemsTab
{
	[SerializeField]
	private GenericAllianceMemberWidget MemberPrefab;
	[SerializeField]
	private AllianceRankItem RankPrefab;

	/// <summary>
	/// Null until the server's first reply arrives, and Search does nothing until then.
	/// </summary>
	private List<UserInfoOnlineStatus> _list;
	private AllianceHallId _hallId;

	public AllianceHallResourcesAidTab()
	{ }

	#region Bindable
	[Bindable]
	private string SearchText { get; set; }
	#endregion

	public void Open(object data, AllianceHallId hallId)
	{
		_hallId = hallId;
		OpenWindow(data);
	}

	protected override void ActivateCore(object data)
	{
		SearchText = string.Empty;

		if (Game.State.AlliancesManager.UserAllianceInfo != null)
		{
			Game.Rpc.GetAllianceMembers(Game.State.AlliancesManager.UserAllianceInfo.AllianceId)
				.Then(list =>
				{
					_list = list.MembersOnline;
					FillMembersList(_list);
				});
		}

		MakeBindReadyAndRebindAll();
	}

	private void FillMembersList(List<UserInfoOnlineStatus> list)
	{
		ClearContainer(_itemsContainer);

		// Each rank gets a header and then its members, in the order General, Ensign, Warrior,
		// Rookie. A header is added even when no member has that rank, and members with any other
		// rank are not shown.
		this.SpawnWidget(ItemsContainer, RankPrefab, true).Init(AllianceMemberRank.General);

		this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.General),
			(item, data) => item.InitForAllianceHallHelp(data, _hallId));

		this.SpawnWidget(ItemsContainer, RankPrefab, true).Init(AllianceMemberRank.Ensign);

		this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.Ensign),
			(item, data) => item.InitForAllianceHallHelp(data, _hallId));

		this.SpawnWidget(ItemsContainer, RankPrefab, true).Init(AllianceMemberRank.Warrior);

		this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.Warrior),
			(item, data) => item.InitForAllianceHallHelp(data, _hallId));

		this.SpawnWidget(ItemsContainer, RankPrefab, true).Init(AllianceMemberRank.Rookie);

		this.FillItems(MemberPrefab, list.Where(x => x.MembersInfo.Rank == AllianceMemberRank.Rookie),
			(item, data) => item.InitForAllianceHallHelp(data, _hallId));
	}

	public void Search()
	{
		if (_list == null)
			return;
		// string.Contains is an ordinal, case-sensitive substring test, so "ann" matches "Joanna"
		// but not "Anna". An empty search shows the whole cached list again.
		FillMembersList(string.IsNullOrEmpty(SearchText) ? _list : _list.FindAll(m => m.MembersInfo.UserName.Contains(SearchText)));
	}
}
