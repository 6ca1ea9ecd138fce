/*
 * Connects a ConnectionManager to a loopback server and checks that its first request is
 * "Register". It then drops the socket and checks that the watcher is told the server is
 * unreachable. Engine frames run on the test thread while the server side blocks on a task.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;
using Xunit;

namespace Tests.Rpc
{
    [Collection("Engine")]
    public class ConnectionManagerTests
    {
        /// <summary>
        /// Records only ConnectionFail reasons; the other callbacks do nothing, and the license
        /// update returns null.
        /// </summary>
        private class Watcher : ConnectionManager.IWatcher
        {
            public readonly List<ErrorMessageId> Failures = new List<ErrorMessageId>();

            public void SetStatus(string status) { }
            public void ConnectionFail(ErrorMessageId reason) { Failures.Add(reason); }
            public void ConnectionFinded(bool needReconnect) { }
            public void LoginFailed(LoginResponse response) { }
            public void Redirect() { }
            public void SetProgres(float progress) { }
            public void ConnectionDone() { }
            public void SetPingPongTime(int sevonds) { }
            public UnityTask<bool> LicenseAgreementUpdate(LicenseAgreementVersion license) { return null; }
        }

        [Fact]
        public void ConnectingReachesTheServerHostnameAndADroppedConnectionReachesTheWatcher()
        {
            var dispatcher = new GameObject("UnityDispatcher");
            dispatcher.AddComponent<UnityDispatcher>();
            var manager = new GameObject("ConnectionManager").AddComponent<ConnectionManager>();
            var watcher = new Watcher();
            manager.ActiveWatcher = watcher;
            using (var server = new LoopbackServer())
            {
                manager.ServerHostname = server.Address;
                manager.LoginToken = "";
                manager.Connect();
                // Accept and Read block, so they run on a task while this thread keeps stepping
                // engine frames.
                var firstCall = Task.Run(() =>
                {
                    server.Accept();
                    return server.Read();
                });
                Assert.True(EngineFrames.RunUntil(() => firstCall.IsCompleted));
                server.Drop();
                // This result is not asserted; if no failure arrives within 10 seconds, the Equal
                // on Failures below fails instead.
                EngineFrames.RunUntil(() => watcher.Failures.Count > 0);

                Assert.Equal("Register", firstCall.Result.MethodName);
                Assert.Equal(new[] { ErrorMessageId.ServerIsUnreachable }, watcher.Failures);
            }
            Object.Destroy(manager.gameObject);
            Object.Destroy(dispatcher);
            // Object.Destroy takes effect at the end of a frame, so this one step removes both
            // objects before the next test.
            EngineLoop.Step(0.02f);
        }
    }
}
