/*
 * Shows a ladder's participant ranking per league in an infinite scroll. Pages of ItemsPerPage are
 * fetched from the server and cached per league filter together with the scroll position.
 * ActivateCore resets the state and sets Filter from the ladder's league; the Filter setter either
 * reuses a league's cache or calls LoadNextPage. When a full page arrives, a PageLoaderData entry
 * is appended, so the last row becomes a loader whose click fetches the next page. The
 * IContentFiller methods serve rows from the current league's cache, with type 0 for participants
 * and type 1 for loaders.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityEngine.UI;

public class Events_RankingTab : AnItemsTab, IContentFiller
{
    [SerializeField] private LadderItemWidget _itemPrefab;
    [SerializeField] private InfiniteScroll _infiniteScroll;

    private MyLadderLeagueInfo _ladder;
    private MyLadderInfo _myLadderInfo;
    private int _position;
    private int _totalCount;

    [Bindable] private string SelectedLeague
    {
        // The filter counts from 0 and league keys from 1, so filter 0 gives "League1".
        get { return ScriptLocalization.Get("League" + (_activeLeagueFilter + 1)); }
    }

    [Bindable] private string TimerInfoText
    {
        // The key is built from the numeric TimeKind plus "_Timer".
        get { return ScriptLocalization.Get(_ladder.LadderInfo.TimeKind + "_Timer"); } 
    }

    [Bindable] private bool ShowTimer
    {
        get { return _ladder.LadderInfo.TimeKind == (int)LadderTimeKind.UpcomingLadder || _ladder.LadderInfo.TimeKind == (int)LadderTimeKind.ActiveLadder; }
    }

    [Bindable] private string TimerText
    {
        get { return GetTimerText(); }
    }

    [Bindable] private bool isMyLeague
    {
        // TypeOfTheLeague counts from 1, while the filter counts from 0.
        get { return _activeLeagueFilter == (_ladder.LadderInfo.TypeOfTheLeague - 1); }
    }

    [Bindable] private string Points
    {
        get { return _ladder.MyPoints.ToCommaString(); }
    }

    [Bindable] private string RankingPosition
    {
        get
        {
            if (!isMyLeague)
            {
                return "-";
            }

            // Shows "-" unless this is the player's league and both the position and the
            // participant count are nonzero.
            _position = _myLadderInfo == null ? 0 : _myLadderInfo.MyPosition;
            _totalCount = _myLadderInfo == null ? 0 : _myLadderInfo.TotalParticipants;
            if (_position == 0 || _totalCount == 0)
            {
                return "-";
            }
            return string.Format(ScriptLocalization.RankingPositionOverAll, _position, _totalCount);
        }
    }

    private int _activeLeagueFilter = -1;

    [Bindable]
    public int Filter
    {
        get { return _activeLeagueFilter; }
        // Saves the outgoing league's scroll position, switches league and collapses any expanded
        // row. It then reuses the cache or loads a first page. LoadNextPage always touches
        // currentInfo, which creates the cache entry, so the final lookup finds an entry on both
        // branches.
        set
        {
            if (_activeLeagueFilter == value)
            {
                return;
            }

            if (participantCache.ContainsKey(_activeLeagueFilter))
            {
                participantCache[_activeLeagueFilter].ScrollPosition = _infiniteScroll.verticalNormalizedPosition;
            }
            _activeLeagueFilter = value;
            // activeLeague is one above the filter value.
            activeLeague = (LeagueType)(_activeLeagueFilter + 1);
            // -1 means no row is expanded.
            _restoredItemId = -1;

            if (participantCache.ContainsKey(_activeLeagueFilter))
            {
                RefreshInfiniteScroll();
                RebindAll();
            }
            else
            {
                LoadNextPage();
            }
            _infiniteScroll.verticalNormalizedPosition = participantCache[_activeLeagueFilter].ScrollPosition;
        }
    }

    private int _restoredItemId = -1;

    private LeagueType activeLeague;

    private class LadderLeagueCache
    {
        /// <summary>
        /// CurrentPage is the next 1-based page to request.
        /// </summary>
        public int CurrentPage = 1;
        public float ScrollPosition = 1f;
        public List<object> CacheList = new List<object>();
    }

    private Dictionary<int, LadderLeagueCache> participantCache = new Dictionary<int, LadderLeagueCache>();

    /// <summary>
    /// Creates an empty cache for the active filter on first access.
    /// </summary>
    private LadderLeagueCache currentInfo
    {
        get
        {
            if (!participantCache.ContainsKey(_activeLeagueFilter))
            {
                participantCache.Add(_activeLeagueFilter, new LadderLeagueCache());
            }
            return participantCache[_activeLeagueFilter];
        }
    }

    protected virtual int ItemsPerPage 
    {
        get { return 20; }
    }

    protected override void ActivateCore(object data)
    {
        if (HistoryMovingForward)
        {
            // The back callback restores the ladder's title and returns false.
            if (_ladder != null) Game.UI.Manager.SetBackCallback(() =>
            {
                ParentWindow.SetLocalizedTitle(_ladder.LadderInfo.ParentLadderId.DescriptorId.GoalKind.GetLocalizedName());
                return false;
            });
        }
        else
        {
            Game.UI.Manager.SetBackCallback(null);
        }
        _position = 0;
        _totalCount = 0;
        // Resetting the filter to -1 after clearing the caches means the Filter assignment below
        // always differs from the current value, so the setter loads data instead of returning
        // early.
        _activeLeagueFilter = -1;
        _infiniteScroll.RebuildContent();
        ResetScrollPosition(true);
        participantCache.Clear();
        _myLadderInfo = null;
        // Other data clears the caches but keeps the previous _ladder.
        if (data != null && data is MyLadderLeagueInfo)
        {
            _ladder = (MyLadderLeagueInfo)data;
            ClearContainer(_itemsContainer);
            // The SpecialArmor league is shown starting at League1.
            activeLeague = (LeagueType)(_ladder.LadderInfo.TypeOfTheLeague == (byte)LeagueType.SpecialArmor
                ? (byte)LeagueType.League1
                : _ladder.LadderInfo.TypeOfTheLeague);
            ParentWindow.SetLocalizedTitle(_ladder.LadderInfo.ParentLadderId.DescriptorId.GoalKind.GetLocalizedName());
            Filter = (int)activeLeague - 1;
            MakeBindReadyAndRebindAll();
        }
    }

    private string GetTimerText()
    {
        if (_ladder == null || _ladder.LadderInfo == null)
        {
            return string.Empty;
        }

        if (_ladder.LadderInfo.TimeKind == (int)LadderTimeKind.UpcomingLadder)
        {
            // Stored ticks minus the current UTC ticks give the time left until the start; the
            // active case below counts down to the end.
            var ts = new TimeSpan(_ladder.LadderInfo.UTCStartTicks);
            return ts.Subtract(new TimeSpan(DateTime.UtcNow.Ticks)).ToTimerStr();
        }
        if (_ladder.LadderInfo.TimeKind == (int)LadderTimeKind.ActiveLadder)
        {
            var ts = new TimeSpan(_ladder.LadderInfo.UTCEndTicks);
            return ts.Subtract(new TimeSpan(DateTime.UtcNow.Ticks)).ToTimerStr();
        }
        return string.Empty;
    }

    [SerializeField] protected PageLoader _loaderPrefab;

    protected PageLoader _loader;

    protected void LoadNextPage()
    {
        // Upcoming ladders are not requested; only the loader row is removed.
        if (_ladder.LadderInfo.TimeKind == (int)LadderTimeKind.UpcomingLadder)
        {
            AddLoaderIfNeeded(false);
            return;
        }
        if (_loader != null)
        {
            _loader.SetLoadingState(true);
        }

        var limit = ItemsPerPage;
        // Page 1 gives offset 0; page 3 with 20 per page gives offset 40.
        var startOffset = currentInfo.CurrentPage * ItemsPerPage - ItemsPerPage;
        var request = new LadderParticipantsRangeRequest()
        {
            LadderId = _ladder.LadderInfo.ParentLadderId,
            LeagueType = activeLeague,
            StartOffset = startOffset,
            Limit = limit
        };
        // The response is added to the cache of the league it was requested for, even if the
        // filter has changed since.
        var cache = currentInfo;
        Game.Rpc.GetLadderParticipants(request).Then(delegate (LadderRankingInfo info)
        {
            if (info.MyLadderInfo != null)
            {
                // A response without MyLadderInfo keeps the last known value.
                _myLadderInfo = info.MyLadderInfo;
            }
            RebindAll();
            var participants = new List<object>();
            info.Participants.ForEach(delegate (LadderParticipantInfo item)
            {
                participants.Add(item);
            });
            cache.CacheList.AddRange(participants);
            cache.CurrentPage++;
            // Old loader entries are dropped after appending. A new one is added only after a full
            // page: 20 results add a loader, while 13 results mark the end.
            cache.CacheList.RemoveAll(o => o.GetType() == typeof(PageLoader.PageLoaderData));
            if (info.Participants.Count == ItemsPerPage)
            {
                cache.CacheList.Add(new PageLoader.PageLoaderData());
            }
            RefreshInfiniteScroll();
        });
    }

    private void RefreshInfiniteScroll()
    {
        _infiniteScroll.RefreshContent();
    }

    private void AddLoaderIfNeeded(bool need)
    {
        currentInfo.CacheList.RemoveAll(o => o.GetType() == typeof(PageLoader.PageLoaderData));

        if (need)
        {
            currentInfo.CacheList.Add(new PageLoader.PageLoaderData());
        }
    }

    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        // Type 0 is a participant row, ranked index + 1; an expanded row is 208 high, a collapsed
        // one 128.
        if (itemType == 0)
        {
            if (obj == null)
            {
                obj = Instantiate(_itemPrefab.gameObject);
            }
            var widget = obj.GetComponent<LadderItemWidget>();
            widget.Init((LadderParticipantInfo)currentInfo.CacheList[index], index + 1,
                _ladder.LadderInfo.ParentLadderId.DescriptorId.ParticipantKind, index + 1 == _restoredItemId);
            widget.OnClickAction = delegate (int ind)
            {
                // Clicking the expanded row collapses it; clicking another row expands that row.
                _restoredItemId = ind == _restoredItemId ? -1 : ind;
                _infiniteScroll.RefreshContent();
            };
            var rt = obj.GetComponent<RectTransform>();
            rt.sizeDelta = new Vector2(rt.sizeDelta.x, index + 1 == _restoredItemId ? 208 : 128);
            return obj;
        }
        // Any other type gets a loader row that fetches the next page on click.
        if (obj == null)
        {
            obj = Instantiate(_loaderPrefab.gameObject);
        }
        var loader = obj.GetComponent<PageLoader>();
        loader.InitForce();
        loader.OnClick = LoadNextPage;
        return obj;
    }

    public int GetItemCount()
    {
        return currentInfo.CacheList.Count;
    }

    public int GetItemType(int index)
    {
        // Indexes past the cache report -1.
        if (index >= currentInfo.CacheList.Count)
        {
            return -1;
        }
        return currentInfo.CacheList[index].GetType() == typeof(LadderParticipantInfo) ? 0 : 1;
    }

    protected override void OnClose()
    {
        // The caches are cleared on close, so reopening fetches fresh pages.
        ClearContainer(_itemsContainer);
        participantCache.Clear();
    }
}
