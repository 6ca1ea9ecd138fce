/*
 * Opens the campaign, quest, event, ladder, ratings, news and survey screens through a JobClient
 * against a scripted server and checks the request each action sends or what the rows show.
 * Campaign builds a campaign with chapter 1, act "2" and quest 7, whose act and quest statuses
 * each test chooses. Event and Calendar build calendar items that start now and last a day;
 * Calendar holds one active ladder with id 4. OpenLadder opens the events list and the ladder's
 * details, and the ladder tests start from there. Several tests end by asserting the client logged
 * no errors.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class QuestsAndEventsTests
    {
        [Fact]
        public void ViewTheCampaignAct()
        {
            // Both act and quest are started, so the quest row is shown with its action and detail
            // view rather than a claim.
            using (var client = new JobClient(server => server.Answers.Set("GetCampaignState", Campaign(CampaignItemStatus.CI_Started, CampaignItemStatus.CI_Started))))
            {
                // TownTopUIPanel.OpenCampaign
                var quest = client.Shown<CampaignQuestItem>(client.Open<CampaignActTab>(WindowId.Campaign));
                quest.OpenDetailView();

                // The quest row's tutorial value is its CampaignQuestState, whose id must be the 7
                // set by Campaign.
                Assert.Equal(7, ((CampaignQuestState) quest.GetTutorialValue()).QuestId.Id);
            }
        }

        [Fact]
        public void DoACampaignQuestsAction()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetCampaignState", Campaign(CampaignItemStatus.CI_Started, CampaignItemStatus.CI_Started))))
            {
                client.Shown<CampaignQuestItem>(client.Open<CampaignActTab>(WindowId.Campaign)).ActionButtonClick();

                Assert.Equal(7, client.Request<CampaignActOrQuestRequest>("DoCampaignAction").QuestId.Id);
            }
        }

        [Fact]
        public void ClaimACampaignQuest()
        {
            // A completed quest inside a started act makes the quest, not the act, claimable.
            using (var client = new JobClient(server => server.Answers.Set("GetCampaignState", Campaign(CampaignItemStatus.CI_Started, CampaignItemStatus.CI_Completed))))
            {
                client.Shown<CampaignQuestItem>(client.Open<CampaignActTab>(WindowId.Campaign)).ClaimButtonClick();

                Assert.Equal(7, client.Request<CampaignQuestId>("ClaimCampaignQuest").Id);
            }
        }

        [Fact]
        public void ClaimACampaignAct()
        {
            // Act and quest both completed is the case in which the act row offers its claim.
            using (var client = new JobClient(server => server.Answers.Set("GetCampaignState", Campaign(CampaignItemStatus.CI_Completed, CampaignItemStatus.CI_Completed))))
            {
                client.Shown<CampaignActItem>(client.Open<CampaignActTab>(WindowId.Campaign)).ClaimButtonClick();

                // Act ids are strings, so "2" is compared as text.
                Assert.Equal("2", client.Request<CampaignActId>("ClaimCampaignAct").Id);
                // The claim window shows the act, its animation played through
                CampaignActClaimWindow window = null;
                // The claim window is found among scene objects, taking the first whose game
                // object is active.
                client.RunUntil(() => (window = Object.FindObjectsOfType<CampaignActClaimWindow>().FirstOrDefault(w => w.gameObject.activeInHierarchy)) != null,
                    "the claim window");
                // Ninety frames let the claim animation play through before the claimed act is
                // read.
                client.Step(90);
                Assert.Equal("2", window.ClaimedAct.ActId.Id);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void ChooseACampaignChapter()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetCampaignState", Campaign(CampaignItemStatus.CI_Started, CampaignItemStatus.CI_Started))))
            {
                client.Open<CampaignActTab>(WindowId.Campaign);
                // The server's notice that the chapter changed is what brings up the chapter tab.
                client.Server.Notify("CampaignUpdated", new CampaignUpdatedNotification { IsChapterUpdated = true });
                client.Shown<CampaignChapterItem>(client.Tab<CampaignChapterTab>()).OnClick();

                // Clicking a chapter must lead back to the act tab, which Tab waits for.
                client.Tab<CampaignActTab>();
            }
        }

        [Fact]
        public void ClaimACompletedSuggestedQuest()
        {
            var done = Answers.Plain<AllSuggestedQuests>();
            // The completed id comes from GenerateId on the quest's name, the same name the
            // descriptor carries.
            done.CompletedQuestIds.Add(SuggestedQuestId.GenerateId("SuggestedQuest3"));
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.QuestsDescriptors.Add(new QuestDescriptor { Id = "SuggestedQuest3" });
                server.Answers.Set("GetAllSuggestedQuests", done);
                // The full state counts one completed quest, matching the one completed id.
                JobClient.WithFullState(state => state.NumberOfCompletedQuests = 1)(server);
            }))
            {
                // MenuTab.ShowQuests, then the quests tab
                var tab = client.Open<QuestsTab>(WindowId.Quests, 1);
                QuestsTab_Item claimable = null;
                // The rows load after the tab opens, so the test waits for the first row that can
                // be claimed.
                client.RunUntil(() => (claimable = tab.GetComponentsInChildren<QuestsTab_Item>().FirstOrDefault(i => i.CanClaim)) != null, "the completed quest");
                claimable.Claim();

                Assert.Equal("SuggestedQuest3", client.Request<QuestId>("ClaimSuggestedQuest").Id);
            }
        }

        [Fact]
        public void ClaimAQuestBesideOnesTheGameDataLacks()
        {
            var done = Answers.Plain<AllSuggestedQuests>();
            // SuggestedQuest9 is completed and suggested but has no descriptor; only
            // SuggestedQuest3 has one, and the completed count of 2 covers both.
            done.CompletedQuestIds.Add(SuggestedQuestId.GenerateId("SuggestedQuest9"));
            done.CompletedQuestIds.Add(SuggestedQuestId.GenerateId("SuggestedQuest3"));
            done.SuggestedQuestIds.Add(SuggestedQuestId.GenerateId("SuggestedQuest9"));
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.QuestsDescriptors.Add(new QuestDescriptor { Id = "SuggestedQuest3" });
                server.Answers.Set("GetAllSuggestedQuests", done);
                JobClient.WithFullState(state => state.NumberOfCompletedQuests = 2)(server);
            }))
            {
                var tab = client.Open<QuestsTab>(WindowId.Quests, 1);
                QuestsTab_Item claimable = null;
                client.RunUntil(() => (claimable = tab.GetComponentsInChildren<QuestsTab_Item>().FirstOrDefault(i => i.CanClaim)) != null, "the completed quest");
                claimable.Claim();

                // The claimable row found must be SuggestedQuest3, so the quest with no descriptor
                // does not stop the other from being claimed.
                Assert.Equal("SuggestedQuest3", client.Request<QuestId>("ClaimSuggestedQuest").Id);
            }
        }

        [Fact]
        public void StartADailyQuest()
        {
            var quest = Answers.Plain<DailyQuestInfo>();
            quest.QuestId = new DailyQuestId("dq1");
            quest.QuestKind = DailyQuestKind.UserQuest;
            // An available user quest is one whose row offers Start.
            quest.QuestState = DailyQuestState.QuestAvailableState;
            var quests = Answers.Plain<DailyQuestContainer>();
            quests.Quests.Add(quest);
            using (var client = new JobClient(server => server.Answers.Set("GetAllDailyQuests", quests)))
            {
                // TownTopUIPanel.OpenDailyQuests
                client.Shown<DailyQuests_Item>(client.Open<DailyQuests_Tab>(WindowId.DailyQuests)).StartClick();

                Assert.Equal("dq1", client.Request<DailyQuestId>("StartDailyQuest").Id);
            }
        }

        [Fact]
        public void ShowTheEventsAndAnEventsInfo()
        {
            var boost = Event(CalendarEventKind.KingdomEvent);
            boost.KingdomEventDerscriptor = Answers.Plain<KingdomEventDescriptor>();
            // The boost value 150 is expected to show below as "+15%".
            boost.KingdomEventDerscriptor.Boost = new SimpleBoostValue { Kind = BoostKind.BuildingSpeedPercent, Value = 150 };
            var invaders = Event(CalendarEventKind.Monsters);
            var hall = Event(CalendarEventKind.AllianceHallCycle);
            hall.CurrentAllianceHallState = (int) AllianceHallState.ShieldsDown;
            var calendar = Calendar();
            // The items are added as hall, invaders, boost, the reverse of the row order asserted
            // below, so the check fails if rows keep input order.
            calendar.ActiveItems.AddRange(new[] { hall, invaders, boost });
            using (var client = new JobClient(server => server.Answers.Set("GetCalendar", calendar)))
            {
                // TownTopUIPanel.OpenEvents; the events' rows (the ladder has its own), in the order of their kinds
                var tab = client.Open<Events_Tab>(WindowId.Events);
                client.Shown<Events_TabBoostItem>(tab);
                var rows = tab.GetComponentsInChildren<Events_TabBoostItem>();
                Assert.Equal(new[] { "BoostEventDescShort", "MonsterEventDescShort", "AHShieldsDownEvent_Name" },
                    rows.Select(r => (string) JobClient.Bound(r, "EventName")));
                Assert.Equal(new[] { "BuildingSpeedPercent_Name", "MonsterEventDesc", "AHShieldsDownEvent_Desc" },
                    rows.Select(r => (string) JobClient.Bound(r, "EventDescription")));
                Assert.Equal("+15%", JobClient.Bound(rows[0], "EventPercent"));
                // Row index 2 is the alliance hall event, so its info popup must carry the hall's
                // name key.
                rows[2].OnItemClick_ShowEventInfo();

                Assert.Equal("AHShieldsDownEvent_Name", JobClient.Bound(client.Popup<EventInfoPopupContent>(), "EventInfoTitle"));
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void OpenMyLadderLeague()
        {
            using (var client = new JobClient(server => server.Answers.Set("GetCalendar", Calendar())))
            {
                OpenLadder(client);

                // The league is asked for with the ladder id 4 that Calendar sets.
                Assert.Equal(4, client.Request<LadderId>("GetMyLadderLeague").Id);
            }
        }

        [Fact]
        public void SeeTheCountdownToAScheduledLadder()
        {
            var calendar = Calendar();
            // Single takes the one ladder Calendar put among the active items; it is then moved to
            // the upcoming items with a start two hours ahead.
            var ladder = calendar.ActiveItems.Single();
            ladder.StartTimeUtcTicks = System.DateTime.UtcNow.AddHours(2).Ticks;
            calendar.ActiveItems.Clear();
            calendar.UpcomingItems.Add(ladder);
            var league = Answers.Plain<MyLadderLeagueInfo>();
            league.LadderInfo.ParentLadderId.Id = 4;
            league.LadderInfo.TimeKind = (int) LadderTimeKind.UpcomingLadder;
            // The league's start equals the ladder's, so both views count down to the same moment.
            league.LadderInfo.UTCStartTicks = ladder.StartTimeUtcTicks;
            using (var client = new JobClient(server =>
            {
                server.Answers.Set("GetCalendar", calendar);
                server.Answers.Set("GetMyLadderLeague", league);
            }))
            {
                OpenLadder(client);
                var tab = client.Tab<Events_TaskInfoTab>();

                // The details show the time left to the ladder's start
                Assert.True((bool) JobClient.Bound(tab, "ShowTimer"));
                // Two hours ahead, less the moments the test takes to get here, leaves between one
                // and two hours, so the text starts with "1:59:".
                Assert.StartsWith("1:59:", (string) JobClient.Bound(tab, "TimerText"));
                // and so does the ranking
                var ranking = Object.FindObjectsOfType<TabMarker>().Single(m => m.Tab is Events_RankingTab);
                // Switching the ranking's tab marker on opens that tab, which is awaited before
                // its timer flag is read.
                ranking.Toggle.isOn = true;
                client.RunUntil(() => ranking.Tab.gameObject.activeInHierarchy, "the ranking shown");
                Assert.True((bool) JobClient.Bound(ranking.Tab, "ShowTimer"));
            }
        }

        [Fact]
        public void ShowTheLadderRanking()
        {
            var league = Answers.Plain<MyLadderLeagueInfo>();
            league.LadderInfo.ParentLadderId.Id = 4;
            league.LadderInfo.TypeOfTheLeague = 1;
            // An active ladder, not an upcoming one, lets the ranking ask the server for its
            // participants.
            league.LadderInfo.TimeKind = (int) LadderTimeKind.ActiveLadder;
            using (var client = new JobClient(server =>
            {
                server.Answers.Set("GetCalendar", Calendar());
                server.Answers.Set("GetMyLadderLeague", league);
            }))
            {
                OpenLadder(client);
                // The ranking tab of the event info window
                Object.FindObjectsOfType<TabMarker>().Single(m => m.Tab is Events_RankingTab).Toggle.isOn = true;

                // The participants are asked for with the league's parent ladder id 4.
                Assert.Equal(4, client.Request<LadderParticipantsRangeRequest>("GetLadderParticipants").LadderId.Id);
            }
        }

        [Fact]
        public void ShowThePlayerRatings()
        {
            using (var client = new JobClient())
            {
                // MenuTab.ShowRatings
                client.Open<RankingKingdomUsersTab>(WindowId.Ranking);

                var range = client.Request<RequestRange>("GetTopUsers");
                Assert.Equal(0, range.Start);
                // The top users are asked for from the first place, within the kingdom of the
                // starting user.
                Assert.Equal(Game.State.StartUserInfo.KingdomId, range.Kingdom);
            }
        }

        [Fact]
        public void ReadTheNews()
        {
            var news = Answers.Plain<NewsList>();
            var entry = Answers.Plain<NewsEntry>();
            entry.NewsId = 9;
            news.Messages.Add(entry);
            using (var client = new JobClient(server => server.Answers.Set("GetActiveNews", news)))
            {
                // MenuTab.ShowNews
                client.Shown<NewsItem>(client.Open<NewsTab>(WindowId.News)).OpenDetailInfo();

                // Opening the detail marks the news read by its id, 9.
                Assert.Equal(9, client.Request<NewsId>("NewsRead").Id);
            }
        }

        [Fact]
        public void AnswerASurvey()
        {
            var answer = Answers.Plain<SurveyQuestionAnswerEntry>();
            answer.Id = 5;
            // Comments are enabled on answer 5, and the question takes a comment only, so the
            // comment input is the one shown.
            answer.CommentEnable = 1;
            var question = Answers.Plain<SurveyQuestionEntry>();
            question.QuestionType = SurveyQuestionType.CommentOnly;
            question.Answers.Add(answer);
            var survey = Answers.Plain<SurveyEntry>();
            survey.Questions.Add(question);
            using (var client = new JobClient(server => server.Answers.Set("GetNextSurvey", survey)))
            {
                // TownTopUIPanel.OpenSurvey
                Game.UI.OpenPopup(PopupId.Survey);
                var popup = client.Popup<SurveyContent>();
                var comment = client.Shown<SurveyItem>(popup);
                // The comment input becomes usable only once the question is shown, hence the wait
                // on CommentEnable.
                client.RunUntil(() => comment.CommentEnable, "the question shown");
                comment.OnInput("More events");
                popup.SendAnswer();

                // Exactly one answer must be sent, with id 5 and the typed comment.
                var sent = client.Request<SubmitedAnswers>("CreateSubmitedAnswers").Answers.Single();
                Assert.Equal(5U, sent.AnswerId);
                Assert.Equal("More events", sent.Comment);
            }
        }

        /// <summary>
        /// Chapter 1 whose current act (2) holds one quest (7) to spend resources on.
        /// </summary>
        internal static CampaignState Campaign(CampaignItemStatus act, CampaignItemStatus quest)
        {
            // Each part is built from Answers.Plain and filled with just the fields the campaign
            // screens read.
            var questState = Answers.Plain<CampaignQuestState>();
            questState.QuestId.Id = 7;
            questState.QuestId.ActId.Id = "2";
            questState.Descriptor.QuestKind = (int) CampaignQuestKindEnum.Q_SpendResources;
            questState.Status = quest;
            // Act and quest both get a goal of 10; the chapter reports 5 acts in total.
            questState.Goal = 10;
            var actState = Answers.Plain<CampaignActState>();
            actState.ActId.Id = "2";
            actState.ChapterId = "1";
            actState.Status = act;
            actState.Goal = 10;
            actState.ActiveQuests.Add(questState);
            var chapter = Answers.Plain<ChapterState>();
            chapter.CurrentAct = actState;
            chapter.Status = CampaignItemStatus.CI_Started;
            chapter.TotalActs = 5;
            var state = Answers.Plain<CampaignState>();
            state.CurrentChapter = chapter;
            return state;
        }

        /// <summary>
        /// An active calendar event of the kind, a day long.
        /// </summary>
        private static CalendarItemData Event(CalendarEventKind kind)
        {
            var item = Answers.Plain<CalendarItemData>();
            item.Kind = kind;
            // Starting at the current UTC time and lasting a day keeps the event active for the
            // whole test.
            item.DurationTicks = System.TimeSpan.TicksPerDay;
            item.StartTimeUtcTicks = System.DateTime.UtcNow.Ticks;
            return item;
        }

        /// <summary>
        /// One active ladder (4).
        /// </summary>
        private static CalendarState Calendar()
        {
            var ladder = Event(CalendarEventKind.Ladder);
            // The ladder gets its own LadderId object before the id 4 is set on it.
            ladder.LadderId = Answers.Plain<LadderId>();
            ladder.LadderId.Id = 4;
            var calendar = Answers.Plain<CalendarState>();
            calendar.ActiveItems.Add(ladder);
            return calendar;
        }

        /// <summary>
        /// The events list opened and the ladder's details asked for, which opens the event info window.
        /// </summary>
        private static void OpenLadder(JobClient client)
        {
            // TownTopUIPanel.OpenEvents
            client.Shown<Events_TabItem>(client.Open<Events_Tab>(WindowId.Events)).ShowDetailClick();
            // Waiting for the info tab means the event info window is open when the caller carries
            // on.
            client.Tab<Events_TaskInfoTab>();
        }
    }
}
