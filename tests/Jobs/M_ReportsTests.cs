using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class M_ReportsTests
    {
        [Fact]
        public void M1_ListMyReports()
        {
            using (var client = new JobClient())
            {
                // BottomPanel.OpenMail
                Game.UI.GetTab(WindowId.Mail).Open();
                client.Tab<Mails_ReportsTab>();

                var page = client.Request<ReportRangeRequest>("GetReports");
                Assert.Equal(0, page.StartOffset);
                Assert.Equal(20, page.Limit);
            }
        }

        [Fact]
        public void M2_ReadAReport()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetReports", Reports(5))))
            {
                var info = OpenReport(client);

                Assert.Equal(5UL, client.Request<ReportId>("MarkReportAsRead").Id);
                Assert.Same(Game.State.ReportsManager.PersonalReportsCache[0], info.ActiveReport);
            }
        }

        [Fact]
        public void M3_DeleteAReport()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetReports", Reports(5))))
            {
                OpenReport(client).Remove();

                Assert.Equal(5UL, client.Request<ReportId>("DeleteReport").Id);
            }
        }

        [Fact]
        public void M4_DeleteSelectedSystemReports()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetSystemReports", Reports(7))))
            {
                // BottomPanel.OpenMail, then the system reports tab
                var tab = client.Open<MailsSystemReportsTab>(WindowId.Mail, 1);
                client.Shown<SystemReportItem>(tab).Checked = true;
                tab.Remove();

                Assert.Equal(new[] { 7UL }, client.Request<ReportIds>("DeleteReports").Ids);
            }
        }

        /// <summary>
        /// The Mail window opened and the report of its first row opened as the row does.
        /// </summary>
        private static PersonalReportInfoTab OpenReport(JobClient client)
        {
            // BottomPanel.OpenMail
            Game.UI.GetTab(WindowId.Mail).Open();
            client.Tab<Mails_ReportsTab>();
            client.RunUntil(() => Game.State.ReportsManager.PersonalReportsCache.Any(), "the reports loaded");
            // ReportItem.OpenDetailInfo of the first row (the rows are made by the prefab's list binder)
            Game.UI.GetTab<PersonalReportInfoTab>(WindowId.PersonalReportInfo).Open(Game.State.ReportsManager.PersonalReportsCache[0]);
            return client.Tab<PersonalReportInfoTab>();
        }

        private static ReportContainer Reports(ulong id)
        {
            var report = Answers.Plain<ReportWrapperWithId>();
            report.ReportId = id;
            report.Report.ReportKind = (int) ReportKind.MarchPurposeMismatchKind;
            report.Report.PurposeMismatchReport = Answers.Plain<MarchPurposeMismatchReport>();
            var reports = Answers.Plain<ReportContainer>();
            reports.Reports.Add(report);
            return reports;
        }
    }
}
