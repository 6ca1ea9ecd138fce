/*
 * Shows alliance battle reports as a paged infinite list. On a forward activation it clears the
 * alliance report cache, goes back to page 1, rebuilds the scroll and requests data. RequestData
 * loads a page and then rebuilds _items from the whole cache, adding a page-loader entry when the
 * server reports more. Rows are report items, or the loader for that trailing entry.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;

public class Alliance_ClansmensBattlesTab : AInfinityPagerTab<Alliance_ClansmenBattleItem>
{
    [Binding.Bindable]
    bool _haveReports => _items.Count > 0;

    protected override void ActivateCore(object data)
    {
        if (HistoryMovingForward)
        {
            Game.State.ReportsManager.ClearCache(ReportsManager.ReportType.alliance);
            _currentPage = 1;
            _infiniteScroll.RebuildContent();

            RequestData();
            MakeBindReadyAndRebindAll();
        }
        base.ActivateCore(data);
    }

    public override void RequestData()
    {
        int size = _itemsPerPage;
        // Converts the 1-based page into an offset, for example page 3 with 20 per page gives 40.
        int page = _currentPage * _itemsPerPage - _itemsPerPage;
        Game.State.ReportsManager.LoadReports(ReportsManager.ReportType.alliance, page, size)
            .Then(
                o =>
                    {
                        // The list is rebuilt from the entire cache rather than appended to, so
                        // earlier pages stay in place and the loader entry stays last.
                        _items.Clear();
                        Game.State.ReportsManager.AllianceReportsCache.ForEach(item => _items.Add(item));
                        if (o.HasMore)
                            _items.Add(new PageLoader.PageLoaderData());
                        _infiniteScroll.RefreshContent();
                        RebindAll();
                    });
    }

    protected override void InitItem(Alliance_ClansmenBattleItem item, int index)
    {
        item.Init(_items[index] as ReportWrapperWithId);
    }

    public override int GetItemType(int index)
    {
        // Type 0 renders a report row; the loader entry uses the other template.
        return _items[index].GetType() == typeof(ReportWrapperWithId) ? 0 : 1;
    }
}
