using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    /// <summary>
    /// One system report in full: its title, icon, time and text, with moving to the next or
    /// previous system report and deleting. A report is marked read when it is shown.
    /// </summary>
    public class SystemReportInfoTab : ATab
    {
        private ReportWrapperWithId _report;
        private readonly List<Action<ReportWrapperWithId>> _reportSetupListeners = new List<Action<ReportWrapperWithId>>();

        private List<ReportWrapperWithId> Items
        {
            get { return Game.State.ReportsManager.SystemReportsCache; }
        }

        /// <summary>
        /// -1 when no report is set or the report is no longer in the cache.
        /// </summary>
        [Bindable]
        private int CurrentIndex
        {
            get { return _report == null ? -1 : Items.IndexOf(_report); }
        }

        [Bindable]
        private bool CanMoveBack
        {
            get { return CurrentIndex > 0; }
        }

        [Bindable]
        private bool CanMoveNext
        {
            get { return CurrentIndex >= 0 && CurrentIndex < Items.Count - 1; }
        }

        [Bindable]
        private string Title
        {
            get { return _report == null ? string.Empty : ((ReportKind)_report.Report.ReportKind).GetLocalizedString(); }
        }

        [Bindable]
        private AsyncSprite ReportIcon
        {
            get { return _report == null ? null : _report.GetSystemReportIcon(); }
        }

        [Bindable]
        private string MessageText
        {
            get { return _report == null ? string.Empty : _report.GetLocalizedDescription(true); }
        }

        [Bindable]
        private string Time_hh_mm
        {
            get { return _report == null ? string.Empty : _report.Report.UtcTicks.ToHourMinutString(); }
        }

        [Bindable]
        private string Time_dd_mm_yyyy
        {
            get { return _report == null ? string.Empty : _report.Report.UtcTicks.ToDayMonthYearString(); }
        }

        public ReportWrapperWithId ActiveReport
        {
            get { return _report; }
        }

        public void Open(ReportWrapperWithId report)
        {
            _report = report;
            OpenWindow();
        }

        /// <summary>
        /// Fills the tab in place, for a layout that holds it beside the report list. A null
        /// report leaves the tab as it was.
        /// </summary>
        public void ShowReport(ReportWrapperWithId report)
        {
            if (report == null)
            {
                return;
            }

            gameObject.SetActive(true);
            _report = report;
            Setup();
        }

        public void ListenReportSetup(Lifetime lifetime, Action<ReportWrapperWithId> action)
        {
            // Dropped when either the game's or the caller's lifetime ends.
            var l = Lifetimes.CreateIntersection(Game.Lifetime, lifetime).Lifetime;
            _reportSetupListeners.Add(l, action);
        }

        protected override void ActivateCore(object data)
        {
            if (_report != null)
            {
                Setup();

                Game.State.ReportsManager.ListenNewReportAdded(Lifetime, (reportId, type) => RebindAll());
            }
        }

        private void Setup()
        {
            if (!_report.IsRead)
            {
                Game.State.ReportsManager.MarkAsRead(_report);
            }

            if (!Game.IsPCVersion)
            {
                ParentWindow.SetLocalizedTitle(ScriptLocalization.Get("Report_info"));
            }

            MakeBindReadyAndRebindAll();

            foreach (var listener in _reportSetupListeners.ToArray())
            {
                Catch.Error(() => listener(_report), "Exception while firing event SystemReportInfoTab->NotifyReportSetup: {0}");
            }
        }

        public void MoveNext()
        {
            if (!CanMoveNext)
            {
                return;
            }
            _report = Items[CurrentIndex + 1];
            Setup();
        }

        public void MoveBack()
        {
            if (!CanMoveBack)
            {
                return;
            }
            _report = Items[CurrentIndex - 1];
            Setup();
        }

        /// <summary>
        /// Deletes the report and goes back, as the personal report view does.
        /// </summary>
        public void Remove()
        {
            Game.State.ReportsManager.DeleteReports(new List<ulong> { _report.ReportId }, ReportsManager.ReportType.system);
            Game.UI.Manager.Back();
        }
    }
}
