/*
 * Lists the alliance ladder contributors with the highest points first. Open sorts the received
 * list in place, resets the scroll and opens the window with that list as data. ActivateCore keeps
 * the list only when history moves forward and rebuilds the infinite scroll. The scroll then calls
 * GetItemCount and GetListItem to fill pooled rows, and clicking a row opens that player's info
 * tab.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using System.Collections.Generic;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Client.System.Scripts;
using MelteLio.StrategyX.Client.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;

public class AllianceMembersRanking_Tab : AnItemsTab, IContentFiller
{
    [SerializeField]
    GenericBindableWidget _itemPrefab;
    [SerializeField]
    InfiniteScroll _infiniteScroll;

    List<AllianceLadderContributorInfo> _list;

    public void Open(AllianceLadderContributorsList list)
    {
        list.List.Sort(SortByPoints);
        ResetScrollPosition(true);
        OpenWindow(list);
    }

    /// <summary>
    /// Comparing c2 to c1 reverses the order, so 300 points sorts ahead of 120.
    /// </summary>
    int SortByPoints(AllianceLadderContributorInfo c1, AllianceLadderContributorInfo c2) =>
        c2.Points.CompareTo(c1.Points);

    protected override void ActivateCore(object data)
    {
        // Going back in history keeps the earlier list and rows as they were.
        if (!HistoryMovingForward)
            return;

        if (data != null && data is AllianceLadderContributorsList)
        {
            _list = (data as AllianceLadderContributorsList).List;
            _infiniteScroll.RebuildContent();
        }
    }

    void ShowPlayerInfo(UserId id)
    {
        ATab tab = Game.UI.GetTab<PlayerInfoTab>(WindowId.PlayerInfo);
        PlayerInfoTab playerInfoTab = tab as PlayerInfoTab;
        playerInfoTab.Open(id);
    }

    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        // A null obj means the scroll has no recycled row to hand over; otherwise the given row is
        // filled again.
        if (obj == null)
            obj = Instantiate(_itemPrefab.gameObject);


        GenericBindableWidget item = obj.GetComponent<GenericBindableWidget>();

        AllianceLadderContributorInfo contributor = _list[index];

        item.SetValue("Icon", IconPreloader.LoadAvatar(contributor.UserShortInfo.UserAvatarInfo));
        item.SetValue("Name", contributor.UserShortInfo.UserName);
        item.SetValue("Points", contributor.Points.ToCommaString());
        // ItsMe marks the row whose contributor id equals the logged-in user's id.
        item.SetValue("ItsMe", contributor.UserId.Equals(Game.State.StartUserInfo.UserId));
        item.Click = () => ShowPlayerInfo(contributor.UserShortInfo.UserId);

        return obj;
    }

    public int GetItemCount()
    {
        return _list.Count;
    }

    public int GetItemType(int index)
    {
        // All rows share one template, so the type is always 0.
        return 0;
    }
}
