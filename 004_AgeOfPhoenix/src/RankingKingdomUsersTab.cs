/*
 * Pages through the top-player ranking of the current player's kingdom in an infinite scroll. Open
 * resets to page 1, and the first activation clears the scroll and requests a page. Each response
 * drops the loader row, appends the players, adds a loader row when more exist, and sets the
 * player's own rank text.
 */
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;

public class RankingKingdomUsersTab : AInfinityPagerTab<RankingUsersTabItem>
{	
	private const string DefaultRank = "999+";
		
	[Binding.Bindable]	string	MyPosition	{ get; set; }

	private UserId _myUserId;

	public override void Open()
	{
		_items.Clear();
		_currentPage = 1;
		OpenWindow();
	}

	protected override void ActivateCore(object data)
	{
		_myUserId = Game.State.StartUserInfo.UserId;

		if (IsFirstTimeOpened)
		{
			_items.Clear ();
			_infiniteScroll.RebuildContent();
			Canvas.ForceUpdateCanvases ();
			RequestData ();
			IsFirstTimeOpened = false;
		}
	}

	public override void RequestData()
	{
		int itemsPerPage = _itemsPerPage;
		// Zero-based offset of the page: with 20 per page, page 1 starts at 0 and page 2 at 20.
		int start = _currentPage * _itemsPerPage - _itemsPerPage;

		var range = new RequestRange
		{
			Start = start,
			Limit = itemsPerPage,
			Kingdom = Game.State.StartUserInfo.KingdomId
		};

		var task = Game.Rpc.GetTopUsers(range);
		task.Then(responce => 
		{
			// The placeholder loader row is removed before the new page is appended.
			RemoveLoaderFromList ();

			var lst = new System.Collections.Generic.List<object>();
			responce.TopUsers.ForEach(item => { lst.Add(item);});
			_items.AddRange(lst);
			if (responce.HasMore)
			{
				_items.Add(new PageLoader.PageLoaderData());
			}
				
			_infiniteScroll.RefreshContent();
			// MyLevel is zero-based, so 0 shows "1"; a negative value shows the default rank text.
			MyPosition = (responce.MyLevel >= 0) ? (responce.MyLevel + 1).ToString() : DefaultRank;
			RebindAll();
		});
	}

	protected override void InitItem(RankingUsersTabItem item, int index)
	{
		var info = _items[index] as UserInfoCropped;
		// The rank is the list index plus one; the flag marks the current user's row.
		item.Init(info, index + 1, info.UserId.Equals(_myUserId));
	}

	public override int GetItemCount()
	{
		return _items.Count;
	}

	public override int GetItemType(int index)
	{		
		// 0 marks a player row; 1 marks any other entry, such as the page loader.
		return (_items[index].GetType() == typeof(UserInfoCropped)) ? 0 : 1;
	}
}
