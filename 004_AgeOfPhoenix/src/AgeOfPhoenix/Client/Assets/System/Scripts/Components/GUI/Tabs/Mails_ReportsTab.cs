/*
 * Shows personal reports, those of type normal, in a paged mail tab keyed by report id and read
 * from PersonalReportsCache. The first activation clears that cache, resets to page 1, sets up the
 * loader and loads the first page. Unread changes and new normal reports clear and rebind the
 * list. Single-item delete and mark-read look the report up in the cache and refresh the control
 * panel when done.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Mails_ReportsTab : AMailTab<ulong>
    {
        [Bindable]
        public override Collection Items
        {
            get { return new Collection(Game.State.ReportsManager.PersonalReportsCache); }
        }

        protected override void ActivateCore(object data)
        {
            Game.State.ReportsManager.ListenUnreadReportsChanged(Lifetime, OnUnreadReportChanged);
            Game.State.ReportsManager.ListenNewReportAdded(Lifetime, OnReportsChanged);

            base.ActivateCore(data);

            // Runs after the base activation, and only once per tab.
            if (IsFirstTimeOpened)
            {
                Game.State.ReportsManager.ClearCache(ReportsManager.ReportType.normal);

                CurrentPage = 1;

                InitLoader();
                LoadNextPage();

                IsFirstTimeOpened = false;
            }
        }

        protected override ulong GetKey(object data)
        {
            return ((ReportWrapperWithId) data).ReportId;
        }

        protected override void RemoveItem(ulong reportId)
        {
            Game.State.ReportsManager.DeleteReport(GetReportById(reportId)).Then(ack => 
            {
                ShowControlPanel = CheckedAny;
                RaisePropertyChanged("ShowControlPanel");
            });
        }

        protected override void MarkAsRead(ulong reportId)
        {
            Game.State.ReportsManager.MarkAsRead(GetReportById(reportId)).Then(ack => 
            {
                ShowControlPanel = CheckedAny;
                RaisePropertyChanged("ShowControlPanel");
            });
        }

        public override uint GetNotificationsCount()
        {
            return Game.State.ReportsManager.UnreadReports;
        }


        private void OnUnreadReportChanged()
        {
            ClearItemsAndRebindAll();
        }

        /// <summary>
        /// Returns null when the id is not in the personal cache.
        /// </summary>
        private ReportWrapperWithId GetReportById(ulong id)
        {
            return Game.State.ReportsManager.PersonalReportsCache.Find(r => r.ReportId == id);
        }

        /// <summary>
        /// New reports of other types, such as system reports, leave this list alone.
        /// </summary>
        private void OnReportsChanged(ulong reportId, ReportsManager.ReportType type)
        {
            if (type == ReportsManager.ReportType.normal)
                ClearItemsAndRebindAll();
        }

        /// <summary>
        /// Shows the loader busy, requests the current page, then rebinds, lets HasMore set the
        /// loader state and moves to the next page.
        /// </summary>
        protected override void LoadNextPage()
        {
            if (_loader != null)
                _loader.SetLoadingState(true);

            var requestSize = ItemsPerPage;
            // E.g. CurrentPage 2 with 10 per page requests offset 10; the page counter only
            // advances after the load returns.
            var pageStart = CurrentPage * ItemsPerPage - ItemsPerPage;

            Game.State.ReportsManager.LoadReports(ReportsManager.ReportType.normal, pageStart, requestSize).Then(o =>
            {
                RebindAll();
                SetLoaderState(o.HasMore);

                CurrentPage++;

            });
        }
    }
}
