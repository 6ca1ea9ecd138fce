/*
 * Shows the paged list of system reports in the mail window and keeps it in step with the reports
 * manager. Items wraps the manager's system-report cache, so loading a page only fills that cache,
 * and a rebind then shows it. Activation subscribes to unread and new-report events for the tab's
 * lifetime. Only the first activation clears the cache, resets paging and loads page one. Delete
 * and mark-as-read go through the manager by report id, and opening an item hands its report to
 * the system report info tab.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Mails_SystemReportsTab : AMailTab<ulong>
    {
        public Mails_SystemReportsTab() { }

        [Bindable]
        public override Collection Items
        {
            get
            {
                // A new Collection is built on every read, over whatever the cache holds at that
                // moment.
                return new Collection(Game.State.ReportsManager.SystemReportsCache);
            }
        }


        protected override void ActivateCore(object data)
        {
            Game.State.ReportsManager.ListenUnreadReportsChanged(Lifetime, OnUnreadReportChanged);
            Game.State.ReportsManager.ListenNewReportAdded(Lifetime, OnReportsChanged);
            base.ActivateCore(data);

            // Later activations keep the cache and the current page, so returning to the tab does
            // not reload what was already fetched.
            if (IsFirstTimeOpened)
            {
                Game.State.ReportsManager.ClearCache(ReportsManager.ReportType.system);
                CurrentPage = 1; // page count starts at 1.
                InitLoader();
                LoadNextPage();

                IsFirstTimeOpened = false;
            }
        }

        protected override ulong GetKey(object data)
        {
            return ((ReportWrapperWithId)data).ReportId;
        }

        protected override void RemoveItem(ulong reportId)
        {
            // ShowControlPanel is recomputed from CheckedAny only once the delete is acknowledged,
            // and the view is then told it changed.
            Game.State.ReportsManager.DeleteReport(GetReportById(reportId)).Then(ack => { ShowControlPanel = CheckedAny; RaisePropertyChanged("ShowControlPanel"); });
        }

        protected override void MarkAsRead(ulong reportId)
        {
            Game.State.ReportsManager.MarkAsRead(GetReportById(reportId)).Then(ack => { ShowControlPanel = CheckedAny; RaisePropertyChanged("ShowControlPanel"); });
        }

        public override uint GetNotificationsCount()
        {
            return Game.State.ReportsManager.UnreadSystemReports;
        }

        private void OnUnreadReportChanged()
        {
            ClearItemsAndRebindAll();
        }

        private void OnReportsChanged(ulong reportId, ReportsManager.ReportType type)
        {
            if (type == ReportsManager.ReportType.system)
            {
                ClearItemsAndRebindAll();
            }
        }

        private ReportWrapperWithId GetReportById(ulong id)
        {
            return Game.State.ReportsManager.SystemReportsCache.Find(r => r.ReportId == id);
        }

        public override void SetupItem(GameObject obj, object data, bool isNew)
        {
            base.SetupItem(obj, data, isNew);
            var report = obj.GetComponent<SystemReportItem>();

            // The handler is attached only when the item object is first created, so a reused item
            // does not gain a second handler.
            if (isNew)
            {
                report.OpenAction += ShowDetailInfo;
            }
        }

        private void ShowDetailInfo(ReportWrapperWithId report)
        {
            UI.GetTab<SystemReportInfoTab>(WindowId.SystemReportInfo).Open(report);
        }

        protected override void LoadNextPage()
        {
            if (_loader != null)
            {
                _loader.SetLoadingState(true);
            }

            var count = ItemsPerPage;
            // Pages start at 1: with 20 items per page, page 3 gives offset 3*20-20 = 40 and asks
            // for items 40 to 59.
            var offset = CurrentPage * ItemsPerPage - ItemsPerPage;
            Game.State.ReportsManager.LoadReports(ReportsManager.ReportType.system, offset, count).Then(o =>
            {
                RebindAll();
                // HasMore decides whether the loader stays available, and the page counter moves
                // on only after the response arrives.
                SetLoaderState(o.HasMore);
                CurrentPage++;
            });
        }
    }
}
