using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Personal reports tab that shows the chosen report beside the list and keeps its row
    /// highlighted, also when the report is reached by moving through the report view.
    /// </summary>
    public class MailsReportsStandaloneTab : Mails_ReportsTab
    {
        [SerializeField]
        private PersonalReportInfoTab _reportTab;

        private ReportWrapperWithId _storedReport;

        /// <summary>
        /// The report view starts hidden and comes back with the report shown before, if any.
        /// </summary>
        protected override void ActivateCore(object data)
        {
            _reportTab.SetParentWindow(ParentWindow, _reportTab.transform.parent, false);
            _reportTab.Activate(false);
            _reportTab.gameObject.SetActive(false);

            _reportTab.ListenReportSetup(Lifetime, OnReportSetup);

            base.ActivateCore(data);

            if (_storedReport != null)
            {
                ShowReport(_storedReport);
            }
        }

        protected override void DeactivateCore()
        {
            _reportTab.Deactivate();
            base.DeactivateCore();
        }

        public void ShowReport(ReportWrapperWithId report)
        {
            _reportTab.ShowReport(report);
        }

        public override void SetupItem(GameObject obj, object data, bool isNew)
        {
            base.SetupItem(obj, data, isNew);

            var item = obj.GetComponent<ReportItem>();
            item.IsActive = _storedReport != null && item.Report != null && item.Report.ReportId == _storedReport.ReportId;
        }

        private void OnReportSetup(ReportWrapperWithId report)
        {
            _storedReport = report;

            // Only the rows set up so far are marked; the rest pick it up in SetupItem.
            foreach (KeyValuePair<ulong, AMailItem> pair in _items)
            {
                pair.Value.IsActive = pair.Key == report.ReportId;
                pair.Value.MakeBindReadyAndRebindAll();
            }
        }
    }
}
