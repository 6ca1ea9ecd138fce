/*
 * Shows system reports in a paged infinite scroll and manages a checkbox selection over them. On
 * the first activation it clears the system report cache, returns to page 1 and requests data.
 * Each activation also subscribes to unread and new-report events, which reload the page.
 * RequestData rebuilds _items from the whole SystemReportsCache and adds a loader entry when the
 * server reports more. The selected reports in _checkedList drive the bindable CheckAll,
 * CheckedCount, CanMarkAsRead, CanRemove and ShowBottomPanel values and the mark-read and delete
 * actions.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;

using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class MailsSystemReportsTab : AInfinityPagerTab<SystemReportItem>, IMailsItemsManager
    {
        /// <summary>
        /// Report objects currently ticked, compared by reference against entries of _items; loader
        /// entries are never added through SetCheckedAll.
        /// </summary>
        protected List<object> _checkedList = new List<object>();

        public MailsSystemReportsTab()
        {
        }

        /// <summary>
        /// True only when _items is empty; a lone loader entry counts as an item.
        /// </summary>
        [Bindable]
        private bool NoMessages
        {
            get { return _items.Count == 0; }
        }

        protected override void ActivateCore(object data)
        {
            // Reset and first load happen only once; later activations keep the loaded list and
            // selection.
            if (IsFirstTimeOpened)
            {
                ShowBottomPanel = false;

                Game.State.ReportsManager.ClearCache(ReportsManager.ReportType.system);

                _checkedList.Clear();

                _currentPage = 1;
                _infiniteScroll.RebuildContent();

                RequestData();

                IsFirstTimeOpened = false;
            }

            // Subscriptions are renewed on every activation and tied to Lifetime.
            Game.State.ReportsManager.ListenUnreadReportsChanged(Lifetime, OnUnreadReportChanged);
            Game.State.ReportsManager.ListenNewReportAdded(Lifetime, OnReportsChanged);

            base.ActivateCore(data);
        }

        /// <summary>
        /// Reloads for any report id and type; both arguments are ignored.
        /// </summary>
        private void OnReportsChanged(ulong reportId, ReportsManager.ReportType type)
        {
            RequestData();
        }

        private void OnUnreadReportChanged()
        {
            RequestData();
        }

        public override uint GetNotificationsCount()
        {
            return Game.State.ReportsManager.UnreadSystemReports;
        }

        public override void RequestData()
        {
            var requestSize = _itemsPerPage;
            var pageStart = _currentPage * _itemsPerPage - _itemsPerPage;

            Game.State.ReportsManager.LoadReports(ReportsManager.ReportType.system, pageStart, requestSize).Then(o =>
            {
                _items.Clear();

                Game.State.ReportsManager.SystemReportsCache.ForEach(item => _items.Add(item));

                // HasMore adds a loader entry at the end, which GetItemType reports as type 1.
                if ( o.HasMore)
                    _items.Add( new PageLoader.PageLoaderData() );

                _infiniteScroll.RefreshContent();

                RebindAll();
            });
        }

        protected override void InitItem(SystemReportItem item, int index)
        {
            var data = _items[index];

            item.Init(data, ItemIsChecked(data), false);
            item.OnCheckedChanged = isChecked => OnCheckChange(data, isChecked);
        }

        /// <summary>
        /// Type 0 for reports and 1 for anything else, such as the loader entry.
        /// </summary>
        public override int GetItemType(int index)
        {
            return _items[index].GetType() == typeof(ReportWrapperWithId) ? 0 : 1;
        }

        [Bindable]
        public bool ShowBottomPanel { get; set; }

        [Bindable]
        public bool CheckAll
        {
            // True only when every non-loader item is ticked and at least one is, so an empty list
            // reads as unchecked.
            get { return _checkedList.Count == CountInList && _checkedList.Count > 0; }
            set
            {
                // Setting false clears only when something is ticked; setting true always re-ticks
                // all reports.
                if (value == false && _checkedList.Count > 0)
                    SetCheckedAll(value);

                if (value)
                    SetCheckedAll(value);
            }
        }
        public int CountInList
        {
            get
            {
                // Counts list entries other than the loader, for comparison with the selection
                // size.
                return _items.Where(item => !(item is PageLoader.PageLoaderData)).Count();
            }
        }
        [Bindable]
        public string CheckedCount
        {
            get { return _checkedList.Count.ToString(); }
        }
        [Bindable]
        public bool CanMarkAsRead
        {
            get { return _checkedList.Any(item => !(item as ReportWrapperWithId).IsRead); }
        }
        [Bindable]
        public bool CanRemove
        {
            get { return _checkedList.Count > 0; }
        }

        /// <summary>
        /// Adds or removes the target according to isChecked, ignoring duplicates and null, then
        /// raises change notifications for the bottom-panel properties.
        /// </summary>
        public void OnCheckChange(object target, bool isChecked)
        {
            if (target != null)
            {
                if (!_checkedList.Contains(target) && isChecked)
                    _checkedList.Add(target);

                if (_checkedList.Contains(target) && !isChecked)
                    _checkedList.Remove(target);
            }

            // The panel is shown once anything is ticked but never hidden here; only Cancel sets
            // it back to false.
            if (_checkedList.Count > 0)
                ShowBottomPanel = true;
            
            RaisePropertyChanged("ShowBottomPanel");
            RaisePropertyChanged("CheckedCount");
            RaisePropertyChanged("CanMarkAsRead");
            RaisePropertyChanged("CanRemove");
        }
        public bool ItemIsChecked(object target)
        {
            return _checkedList.Contains(target);
        }
        /// <summary>
        /// True rebuilds the selection from every non-null, non-loader entry; false empties it.
        /// Both refresh the bindings and the scroll.
        /// </summary>
        public void SetCheckedAll(bool chackAll)
        {
            if (chackAll)
            {
                _checkedList.Clear();
                _items.ForEach(item =>
                {
                    if (item != null && !(item is PageLoader.PageLoaderData))
                        _checkedList.Add(item);
                });
            }
            else
            {
                _checkedList.Clear();
            }

            RebindAll();
            _infiniteScroll.RefreshContent();
        }

        public void MarkAsRead()
        {
            var reportsId = new List<ulong>();

            // Collects ids of unread ticked reports only, walking the list backwards; if none are
            // unread, no request is sent.
            for (var i = _checkedList.Count - 1; i >= 0; i--)
            {
                var report = _checkedList[i] as ReportWrapperWithId;

                if (report.IsRead)
                    continue;

                reportsId.Add(report.ReportId);
            }

            if (reportsId.Count > 0)
            {
                Game.State.ReportsManager.MarkReportsAsRead(reportsId).Then(ack =>
                {
                    if (ack.Result)
                    {
                        // After the server confirms, every ticked report is marked read locally
                        // and the selection is dropped.
                        _checkedList.ForEach(item => (item as ReportWrapperWithId).IsRead = true);
                        _checkedList.Clear();
                        _infiniteScroll.RefreshContent();
                    }
                });
            }
        }

        /// <summary>
        /// On confirmed deletion only the selection is cleared and views refreshed; _items itself
        /// is not edited here.
        /// </summary>
        public void Remove()
        {
            var reportsId = _checkedList.Select(report => (report as ReportWrapperWithId).ReportId)
                .ToList();

            Game.State.ReportsManager
                .DeleteReports(reportsId, ReportsManager.ReportType.system)
                .Then(ack =>
                    {
                        if (ack.Result)
                        {
                            _checkedList.Clear();
                            RebindAll();
                            _infiniteScroll.RefreshContent();
                        }
                    });
        }

        /// <summary>
        /// Setting CheckAll to false goes through its setter, which clears the selection when
        /// anything is ticked.
        /// </summary>
        public void Cancel()
        {
            ShowBottomPanel = false;
            CheckAll = false;
            RebindAll();
        }
    }
}
