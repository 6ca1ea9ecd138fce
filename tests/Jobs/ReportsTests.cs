/*
 * Drives the Mail window's report tabs and checks the requests the client sends and the views it
 * draws. Each test builds a JobClient whose setup lambda seeds server answers, mostly a one-report
 * "GetReports" answer from Reports. It then opens the UI the way the game's buttons do and reads a
 * recorded request by name or inspects the Unity components. OpenReport is shared by most tests:
 * it opens the Mail window, waits until ReportsManager's personal cache holds a report, and opens
 * the first cached report in the info tab. Any test using it therefore needs a GetReports answer
 * with at least one report.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because they all go
    /// through the static Game.UI and Game.State.
    /// </summary>
    [Collection("Engine")]
    public class ReportsTests
    {
        [Fact]
        public void ListMyReports()
        {
            // No setup is given, so this test checks only the first page request the reports tab
            // sends, not what it receives.
            using (var client = new JobClient())
            {
                // BottomPanel.OpenMail
                Game.UI.GetTab(WindowId.Mail).Open();
                client.Tab<Mails_ReportsTab>();

                // The first page asked for starts at offset 0 and holds at most 20 reports.
                var page = client.Request<ReportRangeRequest>("GetReports");
                Assert.Equal(0, page.StartOffset);
                Assert.Equal(20, page.Limit);
            }
        }

        [Fact]
        public void ReadAReport()
        {
            // The single seeded report has id 5, which the MarkReportAsRead assertion below
            // expects.
            using (var client = new JobClient(server => server.Answers.Set("GetReports", Reports(5))))
            {
                var info = OpenReport(client);

                // Assert.Same checks that the info tab holds the very object from the cache, which
                // OpenReport passes straight to Open.
                Assert.Equal(5UL, client.Request<ReportId>("MarkReportAsRead").Id);
                Assert.Same(Game.State.ReportsManager.PersonalReportsCache[0], info.ActiveReport);
            }
        }

        [Fact]
        public void ReadAMonsterReportWhoseFightRaisedTheHeroExactlyToTheNextLevel()
        {
            using (var client = new JobClient(server =>
            {
                // The hero had 50 XP and gained 50, so it reached level 2 (from 100 XP).
                HeroTests.ThreeHeroLevels(server);
                // Kind id 1 and level 1 match the MonsterKindId and MonsterLevel set on the report
                // below, so the report's monster has a descriptor in the game data.
                server.Answers.Gd.MonsterDescriptors.Add(new MonsterDescriptor { MonsterKindId = 1, MonsterKind = "Wolf", Level = 1, Health = 100, HitEnergy = 10 });
                var reports = Reports(5);
                var report = reports.Reports[0].Report;
                // Reports builds a purpose-mismatch report, so the kind and the matching body are
                // overwritten here on the first report.
                report.ReportKind = (int) ReportKind.MonsterReportKind;
                report.MonsterBattleReport = Answers.Plain<MonsterBattleReport>();
                report.MonsterBattleReport.MonsterKindId = 1;
                report.MonsterBattleReport.MonsterLevel = 1;
                report.MonsterBattleReport.PlayerInfo = Answers.Plain<ReportInfoContainer>();
                var player = report.MonsterBattleReport.PlayerInfo.UserReportInfo = Answers.Plain<UserReportInfo>();
                player.HeroInfo = Answers.Plain<HeroInfo>();
                player.HeroInfo.Level = 2;
                player.HeroExperienceBefore = 50;
                player.GainedHeroExperience = 50;
                server.Answers.Set("GetReports", reports);
            }))
            {
                var info = OpenReport(client);

                // The level-up view: a full bar and the XP held before the fight, not the XP within level 2
                var hero = info.transform.FindChild("_content").GetComponentInChildren<PersonalReportHeroInfo>();
                // The text puts the XP before the fight first and the gain after it inside a color
                // tag, so 50 and 50 read as "50" then "(+50)".
                Assert.Equal("50<color=#59C400FF>(+50)</color>", hero.transform.FindChild("_textExperience").GetComponent<Text>().text);
                Assert.Equal(1f, hero.transform.FindChild("_sliderExperience").GetComponent<Slider>().value);
            }
        }

        [Fact]
        public void ReadTheTrapLossesOfASiegeOfMyCity()
        {
            using (var client = new JobClient(server =>
            {
                var reports = Reports(5);
                var report = reports.Reports[0].Report;
                report.ReportKind = (int) ReportKind.SiegeReportKind;
                var siege = report.SiegeBattleReport = Answers.Plain<SiegeBattleReport>();
                siege.BattleResult = BattleResult.AttackerWon;
                siege.AttackerInfo = Answers.Plain<ReportInfoContainer>();
                siege.AttackerInfo.UserReportInfo = Answers.Plain<UserReportInfo>();
                // The two sides get distinct user ids, 2 for the attacker and 1 for the defender,
                // whose troops are the only ones seeded.
                siege.AttackerInfo.UserReportInfo.UserInfo.UserId = new UserId { Id = 2 };
                siege.DefenderInfo = Answers.Plain<ReportInfoContainer>();
                siege.DefenderInfo.UserReportInfo = Answers.Plain<UserReportInfo>();
                siege.DefenderInfo.UserReportInfo.UserInfo.UserId = new UserId { Id = 1 };
                // My two traps, 2 and 17 of them left, lost 8 and 3 of them
                var trap1 = new CombatUnitType(CombatUnitKind.FooTraps, 1);
                var trap2 = new CombatUnitType(CombatUnitKind.FooTraps, 2);
                siege.SurvivedDefenderArmy.Troops.Add(new Troop(trap1, 2));
                siege.SurvivedDefenderArmy.Troops.Add(new Troop(trap2, 17));
                // Losses are negative deltas; the row shows them as positive counts.
                siege.DefenderLosses.Troops.Add(new TroopDelta { CombatUnitType = trap1, Delta = -8 });
                siege.DefenderLosses.Troops.Add(new TroopDelta { CombatUnitType = trap2, Delta = -3 });
                server.Answers.Set("GetReports", reports);
            }))
            {
                var info = OpenReport(client);

                // My block comes first: a row per trap, its losses of its total
                var rows = info.GetComponentsInChildren<PersonalReportLossTroops>()[0].transform.FindChild("_itemsContainer").GetComponentsInChildren<PersonalReportTroopItem>();
                // Each row's total is survivors plus losses: 2 + 8 = 10 and 17 + 3 = 20, giving
                // "8/10" and "3/20". Tags are stripped from the text first, so its color markup
                // doesn't affect the match.
                Assert.Equal(new[] { "8/10", "3/20" }, rows.Select(r => System.Text.RegularExpressions.Regex.Replace(
                    r.transform.FindChild("_textCount").GetComponent<Text>().text, "<[^>]*>", "")));
            }
        }

        [Fact]
        public void DeleteAReport()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetReports", Reports(5))))
            {
                // Remove on the open info tab deletes the report it shows, so the request carries
                // the seeded id 5.
                OpenReport(client).Remove();

                Assert.Equal(5UL, client.Request<ReportId>("DeleteReport").Id);
            }
        }

        [Fact]
        public void DeleteSelectedSystemReports()
        {
            // System reports come from their own request, GetSystemReports, seeded here with id 7.
            using (var client = new JobClient(server => server.Answers.Set("GetSystemReports", Reports(7))))
            {
                // BottomPanel.OpenMail, then the system reports tab
                var tab = client.Open<MailsSystemReportsTab>(WindowId.Mail, 1);
                // Only the checked rows are sent, so DeleteReports carries exactly the one id 7.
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
            // Without this wait PersonalReportsCache[0] below would be read before the reports
            // arrive, while the cache is still empty.
            client.RunUntil(() => Game.State.ReportsManager.PersonalReportsCache.Any(), "the reports loaded");
            // ReportItem.OpenDetailInfo of the first row (the rows are made by the prefab's list binder)
            Game.UI.GetTab<PersonalReportInfoTab>(WindowId.PersonalReportInfo).Open(Game.State.ReportsManager.PersonalReportsCache[0]);
            return client.Tab<PersonalReportInfoTab>();
        }

        /// <summary>
        /// Builds a container with one report of the given id, of the purpose-mismatch kind with
        /// its body set so it can be drawn; tests needing another kind overwrite ReportKind and the
        /// body on Reports[0].Report.
        /// </summary>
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
