/*
 * Runs a paged system-report list next to a detail panel that shows one selected report. The tab
 * keeps the selected report in _storedReport and its position in _items in
 * _currentActiveItemIndex. After each page reload, InitItem uses that index to highlight the row
 * and open its details. Clicking a row, or the detail panel announcing a report, moves the
 * highlight and updates both fields. Deleting reports moves the selection to another report or
 * hides the panel when no report is left.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class MailsSystemReportsStandaloneTab : MailsSystemReportsTab
    {
        /// <summary>
        /// Detail panel for the selected report, attached to the parent window and kept hidden
        /// until a report is shown in it.
        /// </summary>
        [SerializeField]
        private SystemReportInfoTab _reportTab;
        /// <summary>
        /// Position in _items of the highlighted report: 0 after a reload or reset, int.MaxValue
        /// when the stored report is not in the list, so no row matches.
        /// </summary>
        private int _currentActiveItemIndex;
        /// <summary>
        /// Last selected report, kept across activations so the detail panel can be reopened on it.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.ReportWrapperWithId _storedReport;

        public MailsSystemReportsStandaloneTab()
        {
        }

        protected override void ActivateCore(object data)
        {
            // The panel is parented and hidden before the stored report is shown, so it only
            // becomes visible through ShowReport; the base call comes last because it loads the
            // first page on the first opening.
            _reportTab.SetParentWindow(ParentWindow, _reportTab.transform, false);
            _reportTab.Activate(false);
            _reportTab.gameObject.SetActive(false);

            // Whenever the panel sets up a report, the list highlight follows it, for as long as
            // this tab's Lifetime lasts.
            _reportTab.ListenReportSetup(Lifetime, RefreshReportList);

            if (_storedReport != null)
                ShowReport(_storedReport);

            base.ActivateCore(data);
        }

        /// <summary>
        /// Finds the visible row that holds the given report and selects it as if it had been
        /// clicked; returns quietly when no rows exist or none matches.
        /// </summary>
        private void RefreshReportList(MelteLio.StrategyX.Common.Api.ReportWrapperWithId report)
        {
            var reportItems = _infiniteScroll.content.GetComponentsInChildren<SystemReportItem>();

            if (reportItems == null || reportItems.Length == 0)
                return;

            var reportList = reportItems.Where(w => w.Report == report).ToList();

            if (reportList.Count == 0)
                return;

            var item = reportList.First();

            if (item != null)
            {
                OnReportItemClick(item);
            }
            else
            {
                // Otherwise every highlighted row is cleared and rebound, and the index is
                // recomputed from _storedReport.
                reportItems.ToList().FindAll(w => w.IsActive)
                    .ForEach(w =>
                    {
                        w.IsActive = false;
                        w.MakeBindReadyAndRebindAll();
                    });

                CalculateActiveItemIndex();
            }

        }

        /// <summary>
        /// Reads _storedReport.ReportId, so _storedReport must be set before this runs; when no
        /// report in _items has that id, the index stays at int.MaxValue.
        /// </summary>
        private void CalculateActiveItemIndex()
        {
            _currentActiveItemIndex = int.MaxValue;

            var notfillteredCurrentActiveItems =
                _items.Where(item =>
                    item is MelteLio.StrategyX.Common.Api.ReportWrapperWithId &&
                    (item as MelteLio.StrategyX.Common.Api.ReportWrapperWithId).ReportId == _storedReport.ReportId)
                    .ToList();

            if (notfillteredCurrentActiveItems.Count != 0)
                _currentActiveItemIndex = _items.IndexOf(notfillteredCurrentActiveItems.First());
        }

        public override void RequestData()
        {
            var requestSize = _itemsPerPage;
            // Turns the one-based page into an offset, e.g. page 3 with 20 per page gives start 40
            // and size 20.
            var pageStart = _currentPage * _itemsPerPage - _itemsPerPage;

            Game.State.ReportsManager.LoadReports(ReportsManager.ReportType.system, pageStart, requestSize).Then(o =>
            {
                _items.Clear();

                Game.State.ReportsManager.SystemReportsCache.ForEach(item => _items.Add(item));

                // The index is reset before the stored report is searched for, so without a stored
                // report the first row is highlighted.
                _currentActiveItemIndex = 0;

                if (_storedReport != null)
                    CalculateActiveItemIndex();

                // A trailing loader entry marks that more pages exist; it is not a report and is
                // skipped wherever only reports are wanted.
                if (o.HasMore)
                    _items.Add( new PageLoader.PageLoaderData() );

                _infiniteScroll.RefreshContent();

                RebindAll();
            });
        }

        public void ShowReport(MelteLio.StrategyX.Common.Api.ReportWrapperWithId report)
        {
            _reportTab.ShowReport(report);
        }

        /// <summary>
        /// Binds a row and marks it active when its index equals _currentActiveItemIndex.
        /// </summary>
        protected override void InitItem(SystemReportItem item, int index)
        {
            var data = _items[index];

            item.Init(data, ItemIsChecked(data), _currentActiveItemIndex == index);
            item.OnCheckedChanged = isChecked => OnCheckChange(data, isChecked);

            item.Click += () => OnReportItemClick(item);

            // The active row opens its details only if the panel is not already showing that
            // report, so rebinding does not reopen it.
            if (index == _currentActiveItemIndex && _reportTab.ActiveReport != item.Report)
                item.OpenDetailInfo();
        }

        /// <summary>
        /// Highlights only the clicked row among the rows in the scroll content; when none are
        /// found there, it activates the clicked item alone.
        /// </summary>
        private void OnReportItemClick(SystemReportItem item)
        {
            var reportItems = _infiniteScroll.content.GetComponentsInChildren<SystemReportItem>();

            if (reportItems.Length > 0)
            {
                foreach (var t in reportItems)
                {
                    t.IsActive = (t == item);

                    t.MakeBindReadyAndRebindAll();
                }
            }
            else
            {
                item.IsActive = true;

                item.MakeBindReadyAndRebindAll();
            }

            _storedReport = item.Report;
            // IndexOf gives -1 if the report is no longer in _items.
            _currentActiveItemIndex = _items.IndexOf(item.Report);
        }

        /// <summary>
        /// Deletes all checked reports on the server and, once it confirms, removes them from
        /// _items locally.
        /// </summary>
        public void Remove()
        {
            var reportsId = _checkedList.Select(report => (report as MelteLio.StrategyX.Common.Api.ReportWrapperWithId).ReportId)
                .ToList();

            Game.State.ReportsManager
                .DeleteReports(reportsId, ReportsManager.ReportType.system)
                .Then(ack =>
                    {
                        if (ack.Result)
                        {
                            _checkedList.ForEach(i => _items.Remove(i));

                            if (_items.OfType<MelteLio.StrategyX.Common.Api.ReportWrapperWithId>().Any())
                            {
                                // The first remaining report is shown; the trailing loader entry
                                // is skipped.
                                ShowReport(_items.OfType<MelteLio.StrategyX.Common.Api.ReportWrapperWithId>().First());
                            }
                            else
                            {
                                // With no report left, the selection is reset and the detail panel
                                // hidden.
                                _storedReport = null;
                                _currentActiveItemIndex = 0;
                                _reportTab.gameObject.SetActive(false);
                            }

                            _checkedList.Clear();
                            RebindAll();
                            _infiniteScroll.RefreshContent();

                        }
                    });
        }

        /// <summary>
        /// Deletes the shown report and moves to the entry before it, e.g. index 3 shows entry 2;
        /// at index 0 or out of range the selection is cleared and the panel hidden.
        /// </summary>
        public void RemoveCurrentReport()
        {
            Game.State.ReportsManager.DeleteReport(_storedReport);

            if (_currentActiveItemIndex > 0 && _currentActiveItemIndex < _items.Count)
            {
                _storedReport = (MelteLio.StrategyX.Common.Api.ReportWrapperWithId)_items[--_currentActiveItemIndex];

                ShowReport(_storedReport);
            }
            else
            {
                _storedReport = null;
                _currentActiveItemIndex = 0;
                _reportTab.gameObject.SetActive(false);
            }

            RebindAll();
        }
    }
}
