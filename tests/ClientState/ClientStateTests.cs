/*
 * Drives the report, reinforcement and chest managers of Game.State against a LoopbackServer. Each
 * test instance sets up the game through StartGame, connects the client's RPC under a test-scoped
 * lifetime, and accepts the connection. Client calls are answered by hand through Answer, which
 * reads one call, writes a response with the next MessageId, and steps engine frames until the
 * client's task finishes. Dispose ends the connection lifetime, closes the server, and ends the
 * engine run.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Tests.Rpc;
using UnityEngine;
using UnityTools.Threading;
using Xunit;

namespace Tests.ClientState
{
    /// <summary>
    /// The report and reinforcement managers of Game.State, with their calls answered by a
    /// loopback server in the client's framing, the game set up as the start program does.
    /// </summary>
    [Collection("Engine")]
    public class ClientStateTests : IDisposable
    {
        /// <summary>
        /// Scopes the RPC connection and the listeners a test subscribes; it is terminated in
        /// Dispose.
        /// </summary>
        private readonly LifetimeDefinition _connection = Lifetimes.Define(EternalLifetime.Instance, "test");
        private readonly LoopbackServer _server = new LoopbackServer();
        /// <summary>
        /// The MessageId of each response written, starting at 0 for each test instance and rising
        /// by one per Answer.
        /// </summary>
        private int _messageId;

        public ClientStateTests()
        {
            StartGame();
            // The client is told to connect first, so that Accept finds its connection.
            Game.Rpc.Connect(_connection.Lifetime, _server.Address);
            _server.Accept();
        }

        /// <summary>
        /// The game's static object with its connection manager, as the GameInit scene holds it, and the dispatcher.
        /// </summary>
        internal static void StartGame()
        {
            new GameObject("UnityDispatcher").AddComponent<UnityDispatcher>();
            Host.GameInitScene.RegisterResourceManifests();
            var root = new GameObject("_static");
            // The root stays inactive while Game and the ConnectionManager child are added, then
            // is activated at once so both come up together.
            root.SetActive(false);
            root.AddComponent<Game>();
            new GameObject("ConnectionManager").transform.SetParent(root.transform);
            // GetChild(0) is the ConnectionManager object just parented, the root's only child.
            root.transform.GetChild(0).gameObject.AddComponent<ConnectionManager>();
            root.SetActive(true);
        }

        public void Dispose()
        {
            // Terminating the lifetime also ends what was bound to it, such as the reinforcement
            // change listener.
            _connection.Terminate();
            _server.Dispose();
            // The engine's end of play: the game's lifetime ends, and with it what it subscribed to the UI manager.
            EngineLoop.EndRun();
        }

        /// <summary>
        /// Reads the client's next call, answers it, and runs frames until the client's task is
        /// done; gives the call's request.
        /// </summary>
        private T Answer<T>(IUnityTask task, object response)
        {
            // The read runs on a worker thread so the main thread can keep stepping engine frames
            // while it waits for the client's call.
            var call = Task.Run(() => _server.Read());
            Assert.True(EngineFrames.RunUntil(() => call.IsCompleted));
            // The response carries the call's CallId and method name so the client can match it to
            // its pending request.
            _server.Write(RpcMessageType.Response, call.Result.CallId, call.Result.MethodName, response, _messageId++);
            Assert.True(EngineFrames.RunUntil(() => task.Finished));
            // Decodes the call's data as the request type T, so a test can check what the client
            // asked for.
            return LoopbackServer.Message<T>(call.Result);
        }

        private static ReportWrapperWithId Report(ulong id)
        {
            // Only the id and a siege kind are filled in, enough for the cache and unread handling
            // under test.
            return new ReportWrapperWithId { ReportId = id, Report = new ReportWrapper { ReportKind = (int) ReportKind.SiegeReportKind } };
        }

        [Fact]
        public void PagesOfReportsFillTheCacheInOrderAndReadingOneLowersTheUnreadCount()
        {
            var reports = Game.State.ReportsManager;
            // Starts at 3 unread and 1 unread system report; after one report is read, the test
            // expects UnreadReports 2 and a total of 3, that is 2 plus the system report's 1.
            reports.SetState(new ReportStats { UnreadReports = 3, UnreadSystemReports = 1 });

            var hasMore = false;
            var first = reports.LoadReports(ReportsManager.ReportType.normal, 0, 2).Then(page => hasMore = page.HasMore);
            // The first page, at offset 0 with count 2, returns reports 12 and 11 with HasMore
            // true; the second, at offset 2, returns report 10 with HasMore false.
            var firstRequest = Answer<ReportRangeRequest>(first, new ReportContainer { Reports = { Report(12), Report(11) }, HasMore = true, Result = new BoolAck(true) });
            var second = reports.LoadReports(ReportsManager.ReportType.normal, 2, 2);
            var secondRequest = Answer<ReportRangeRequest>(second, new ReportContainer { Reports = { Report(10) }, HasMore = false, Result = new BoolAck(true) });
            // With pages cached in order 12, 11, 10, index 1 is report 11, the id the read request
            // is expected to carry.
            var read = reports.MarkAsRead(reports.PersonalReportsCache[1]);
            var readRequest = Answer<ReportId>(read, new BoolAck(true));

            Assert.Equal(new[] { 0, 2 }, new[] { firstRequest.StartOffset, secondRequest.StartOffset });
            Assert.True(hasMore);
            Assert.Equal(new ulong[] { 12, 11, 10 }, reports.PersonalReportsCache.Select(r => r.ReportId));
            Assert.Equal(11UL, readRequest.Id);
            Assert.True(reports.PersonalReportsCache[1].IsRead);
            Assert.Equal(2U, reports.UnreadReports);
            Assert.Equal(3U, reports.UnreadReportsTotal);
        }

        [Fact]
        public void StationedReinforcementsAppearAndLeaveOnTheirNotifications()
        {
            var reinforcements = Game.State.ReinforcementManager;
            // Marches of two different users, so the stationed and arriving entries have distinct
            // ids.
            var stationed = MarchId.GetNewUserMarchId(new UserId { Id = 2 });
            var arriving = MarchId.GetNewUserMarchId(new UserId { Id = 3 });
            var changes = 0;
            reinforcements.ListenStationedReinforcementsChange(_connection.Lifetime, () => changes++);

            // Resolved by the Initialize coroutine below, so Answer can wait on the manager's
            // loading as it does on any client task.
            var loading = new UnityTask<bool>(UnityDispatcher.Instance);
            Game.CoroutineProvider.StartCoroutine(Initialize(reinforcements, loading));
            // The initialization request decodes as Void; the reply lists only the stationed
            // entry.
            Answer<MelteLio.StrategyX.Common.Api.Void>(loading, new ReinforcementsList { Reinforcements = { new ReinforcementEntry { ReinforcementId = stationed } } });
            reinforcements.OnStationedReinforcementsUpdated(new ReinforcementNotification
            {
                ReinforcementId = arriving, Action = ReinforcementUpdateActionKind.ReinforcementArrived,
                Data = new ReinforcementEntry { ReinforcementId = arriving }
            });
            reinforcements.OnStationedReinforcementsUpdated(new ReinforcementNotification { ReinforcementId = stationed, Action = ReinforcementUpdateActionKind.ReinforcemntDeparted });

            // After the departure, only the arriving reinforcement is left stationed.
            Assert.Null(reinforcements.GetReinforcementInfo(stationed));
            Assert.NotNull(reinforcements.GetReinforcementInfo(arriving));
            Assert.Equal(1, reinforcements.StationedReinforcementsCount);
            // The test expects three change calls for the loaded list, the arrival and the
            // departure.
            Assert.Equal(3, changes);
        }

        [Fact]
        public void MaintenanceChestListenerRunsWhenTheChestEndsNotAtOnce()
        {
            var chests = Game.State.ChestManager;
            var fired = false;
            // The maintenance chest ends one second from now, given in UTC ticks.
            chests.SetMaintenanceState(DateTime.UtcNow.AddSeconds(1).Ticks);
            chests.ListenMeintenanceChest(() => fired = true);

            // Ten steps of 0.02 seconds make 0.2 seconds, short of the one second, so the listener
            // must not have run yet; RunUntil then shows that it does run later.
            for (var i = 0; i < 10; i++)
                EngineLoop.Step(0.02f);
            Assert.False(fired);
            Assert.True(EngineFrames.RunUntil(() => fired));
        }

        private static System.Collections.IEnumerator Initialize(AClientManager manager, UnityTask<bool> done)
        {
            // The task is resolved only after the manager's own Initialize coroutine has finished.
            yield return Game.CoroutineProvider.StartCoroutine(manager.Initialize());
            done.Resolve(true);
        }
    }
}
