/*
 * Shows an alliance's member list as one flat scrolling list, with rank header rows placed between
 * member rows. Activation records whether the alliance is the user's own, sets the window title
 * and requests the members from the server. When the reply arrives, OnMembersInfoChanged rebuilds
 * _data and refreshes the scroll. The scroll then reads rows through the IContentFiller methods:
 * GetItemCount gives the length, GetItemType picks a row kind by index, and GetListItem creates or
 * reuses a widget and fills it from the same index. Being expelled from the alliance while the tab
 * is active closes every window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
	public class Alliance_MembershipTab : AnItemsTab, IContentFiller
	{
		[SerializeField]
		private InfiniteScroll _infiniteScroll;
		[SerializeField]
		private GenericAllianceMemberWidget MemberPrefab;

		[SerializeField]
		private AllianceRankItem RankPrefab;

		/// <summary>
		/// Passed to every member widget; it is set on each activation before the members request
		/// goes out, so it is current when rows are built.
		/// </summary>
		private bool _isMyAlliance;

		/// <summary>
		/// Each add uses the current Count as its key, so keys run 0 to Count-1 without gaps and a
		/// scroll index maps straight to a key. A value is either a boxed AllianceMemberRank (a
		/// header) or a UserInfoOnlineStatus (a member).
		/// </summary>
		private readonly Dictionary<int, object> _data = new Dictionary<int, object>();

		public void Open(AllianceInfo info)
		{
			OpenWindow(info);
		}

		protected override void ActivateCore(object data)
		{
			// RebuildContent is skipped when returning to this tab through history.
			if (HistoryMovingForward)
			{
				_infiniteScroll.RebuildContent();
			}
			State.AlliancesManager.SubscribeOnExpelFromAlliance(Lifetime, delegate
			{
				UI.Manager.CloseAll();
			});
			AllianceInfo allianceInfo = (AllianceInfo)data;
			_isMyAlliance = State.AlliancesManager.IsMyAlliance(allianceInfo);
			ParentWindow.SetLocalizedTitle(allianceInfo.AllianceName);
			Rpc.GetAllianceMembers(allianceInfo.AllianceId).Then(OnMembersInfoChanged);
		}

		private void OnMembersInfoChanged(AllianceMembersList list)
		{
			_data.Clear();
			// Headers are always added even if no member has that rank, so an empty rank shows a
			// header with no rows. Ranks appear in the order 7, 6, 5, 4, 3; members of any other rank
			// are not listed.
			_data.Add(_data.Count, AllianceMemberRank.Chief);
			// Within each rank, members are sorted by influence, highest first. Example: one chief
			// and two generals with influence 50 and 80 give key 0 Chief header, 1 the chief, 2
			// General header, 3 the 80 general, 4 the 50 general, 5 Ensign header, and so on.
			list.MembersOnline.Where((UserInfoOnlineStatus x) => x.MembersInfo.Rank == AllianceMemberRank.Chief).OrderByDescending((UserInfoOnlineStatus user) => user.MembersInfo.Influence).ForEach(delegate(UserInfoOnlineStatus user)
			{
				_data.Add(_data.Count, user);
			});
			_data.Add(_data.Count, AllianceMemberRank.General);
			list.MembersOnline.Where((UserInfoOnlineStatus x) => x.MembersInfo.Rank == AllianceMemberRank.General).OrderByDescending((UserInfoOnlineStatus user) => user.MembersInfo.Influence).ForEach(delegate(UserInfoOnlineStatus user)
			{
				_data.Add(_data.Count, user);
			});
			_data.Add(_data.Count, AllianceMemberRank.Ensign);
			list.MembersOnline.Where((UserInfoOnlineStatus x) => x.MembersInfo.Rank == AllianceMemberRank.Ensign).OrderByDescending((UserInfoOnlineStatus user) => user.MembersInfo.Influence).ForEach(delegate(UserInfoOnlineStatus user)
			{
				_data.Add(_data.Count, user);
			});
			_data.Add(_data.Count, AllianceMemberRank.Warrior);
			list.MembersOnline.Where((UserInfoOnlineStatus x) => x.MembersInfo.Rank == AllianceMemberRank.Warrior).OrderByDescending((UserInfoOnlineStatus user) => user.MembersInfo.Influence).ForEach(delegate(UserInfoOnlineStatus user)
			{
				_data.Add(_data.Count, user);
			});
			_data.Add(_data.Count, AllianceMemberRank.Rookie);
			list.MembersOnline.Where((UserInfoOnlineStatus x) => x.MembersInfo.Rank == AllianceMemberRank.Rookie).OrderByDescending((UserInfoOnlineStatus user) => user.MembersInfo.Influence).ForEach(delegate(UserInfoOnlineStatus user)
			{
				_data.Add(_data.Count, user);
			});
			// Called only after _data is complete, so the scroll reads the final count and rows.
			_infiniteScroll.RefreshContent();
		}

		public GameObject GetListItem(int index, int itemType, GameObject obj)
		{
			// Type 0 builds a member widget and type 1 a rank header, matching the codes from
			// GetItemType; a non-null obj is a reused widget and is only re-initialised below.
			if (obj == null)
			{
				if (itemType == 0)
				{
					obj = UnityEngine.Object.Instantiate<GameObject>(MemberPrefab.gameObject);
				}
				if (itemType == 1)
				{
					obj = UnityEngine.Object.Instantiate<GameObject>(RankPrefab.gameObject);
				}
			}
			if (itemType == 0)
			{
				GenericAllianceMemberWidget genericAllianceMemberWidget = obj.GetComponent<GenericAllianceMemberWidget>();
				genericAllianceMemberWidget.Init((UserInfoOnlineStatus)_data[index], _isMyAlliance);
			}
			if (itemType == 1)
			{
				AllianceRankItem allianceRankItem = obj.GetComponent<AllianceRankItem>();
				// The boxed header is unboxed through int, which requires int to be the underlying
				// type of AllianceMemberRank; otherwise the cast throws.
				allianceRankItem.Init((AllianceMemberRank)(int)_data[index]);
			}
			return obj;
		}

		public int GetItemCount()
		{
			return _data.Count;
		}

		public int GetItemType(int index)
		{
			object row = _data[index];
			// OnMembersInfoChanged stores only members and rank values, so data built here never
			// yields -1; an index outside 0 to Count-1 throws on the dictionary lookup.
			if (row is UserInfoOnlineStatus)
			{
				return 0;
			}
			if (row is AllianceMemberRank)
			{
				return 1;
			}
			return -1;
		}
	}
}
