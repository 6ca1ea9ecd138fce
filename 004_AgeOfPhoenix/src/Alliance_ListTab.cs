/*
 * Pages through the alliance list, with an optional search keyword. RequestAllianceList asks the
 * server for one page and appends it to _data. While more results remain, it ends the list with a
 * null entry that the infinite scroll renders as a PageLoader button, and clicking that button
 * requests the next page. Search clears the data and restarts from page one, and CanSearch stays
 * off while a request is in flight.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class Alliance_ListTab : AnItemsTab, IContentFiller
{
    [SerializeField]
    private InfiniteScroll _infiniteScroll;
    [SerializeField]
    private GenericAllianceInfoWidget _itemPrefab;
    [SerializeField]
    private PageLoader _loaderPrefab;
    private PageLoader _loader;

    [Bindable]
    private bool CanSearch { get; set; }

    [Bindable]
    private string SearchText { get; set; }

    /// <summary>
    /// A trailing null entry marks the load-more row, which is why SearchInfoText counts only
    /// non-null entries.
    /// </summary>
    private List<AllianceInfo> _data = new List<AllianceInfo>();
    [Bindable]
    private string SearchInfoText(string localeId)
    {
        return string.Format(ScriptLocalization.Get(localeId), _data.Count(info => info != null));
    }

    private int _currentPage = 1;
    private int _itemsPerPage = 20;

    private bool _isLoading;

    protected override void ActivateCore(object data)
    {
        if (data is AllianceInfo)
        {
            AllianceInfo info = (AllianceInfo) data;
            ParentWindow.SetLocalizedTitle(info.AllianceName);
        }

        Game.State.AlliancesManager.SubscribeOnExpelFromAlliance(Lifetime, () =>
        {
            UI.Manager.CloseAll();
        });

        CanSearch = true;
        
        // Fetches only when nothing is cached, so reopening the tab keeps the pages already
        // loaded.
        if (_data.Count == 0)
        {
            RequestAllianceList();
        }
        Game.State.AlliancesManager.ListenOnSentSubmissionRequestsChanged(Lifetime, () =>
        {
            _infiniteScroll.RefreshContent();
        });
        
    }

    public void Search()
    {
        _data.Clear();
        _currentPage = 1;
        RequestAllianceList();
    }

    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        if (obj == null)
        {
            if (itemType == 0)
                obj = Instantiate(_itemPrefab.gameObject);
            if (itemType == 1)
                obj = Instantiate(_loaderPrefab.gameObject);
        }

        if (itemType == 0)
        {
            GenericAllianceInfoWidget item = obj.GetComponent<GenericAllianceInfoWidget>();
            item.Initialize(_data[index]);
        }
        if (itemType == 1)
        {
            // The previous loader's handler is removed before the new one is wired, so only the
            // current loader row is subscribed and a reused one is never subscribed twice.
            if (_loader != null)
            {
                _loader.OnClick -= RequestAllianceList;
            }
            _loader = obj.GetComponent<PageLoader>();
            _loader.OnClick += RequestAllianceList;
            _loader.SetLoadingState(_isLoading);
            _loader.MakeBindReadyAndRebindAll();
        }
        return obj;
    }

    public int GetItemCount()
    {
        return _data.Count;
    }

    /// <summary>
    /// Type 1 is the loader row, which is the null entry.
    /// </summary>
    public int GetItemType(int index)
    {
        return _data[index] != null ? 0 : 1;
    }

    private void RequestAllianceList()
    {
        CanSearch = false;
        RebindAll();
        // Start is the zero-based offset of the current page: page 1 gives 0, and page 3 with 20
        // per page gives 40.
        GetAlliancesRequest request = new GetAlliancesRequest()
        {
            Start = _currentPage * _itemsPerPage - _itemsPerPage,
            Limit = _itemsPerPage,
            SearchKeyWord = SearchText
        };

        _isLoading = true;
        Rpc.GetAlliancesListExtended(request).Then(list =>
        {
            // Drops the old null marker before appending the new page, then adds a new marker if
            // the count still differs from TotalFound. For example, with TotalFound 45, after two
            // pages _data holds 40 alliances plus the marker; after the third page it holds 45 and
            // no marker.
            _data = _data.Where(info => info != null).ToList();
            _data.AddRange(list.List);
            if (list.TotalFound != _data.Count)
            {
                _data.Add(null);
            }

            _isLoading = false;
            // _currentPage advances only after a reply arrives, so the next request continues from
            // the following page.
            _currentPage++;
            CanSearch = true;
            RebindAll();
            _infiniteScroll.RefreshContent();
        });
    }
}
