/*
 * Drives RpcClient2 against a LoopbackServer. Each test creates a UnityDispatcher object and a
 * lifetime, then connects and issues calls before Accept, so the client's frames wait in the
 * socket until the server reads them. The server answers with the call id and method name it read.
 * EngineFrames.RunUntil steps the engine until the Then callback sets the answer, and then the
 * lifetime is terminated. Cleanup destroys the dispatcher's object and steps one frame, because
 * Unity runs Object.Destroy at the end of a frame.
 */
using AgeOfPhoenix.Client.System.Scripts.RPC;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;
using Xunit;

namespace Tests.Rpc
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so tests that share the engine do
    /// not overlap.
    /// </summary>
    [Collection("Engine")]
    public class RpcClient2Tests
    {
        [Fact]
        public void ACallSendsItsFrameAndItsAnswerResolvesTheTask()
        {
            var dispatcher = new GameObject("UnityDispatcher").AddComponent<UnityDispatcher>();
            var connection = Lifetimes.Define(EternalLifetime.Instance, "test");
            using (var server = new LoopbackServer())
            {
                var rpc = new RpcClient2(connection.Lifetime, dispatcher);
                rpc.Connect(connection.Lifetime, server.Address);
                // This call is never answered. It makes Login the second call, which is why the
                // assertion below expects Login's id to be 1.
                rpc.GetUserInfo(new UserId { Id = 5 });
                LoginResponse answer = null;
                rpc.Login(new LoginRequest { Token = "token", ClientVersion = new ClientVersionRequest() }).Then(response => answer = response);

                server.Accept();
                // Frames are read in the order they were sent: GetUserInfo's first, then Login's.
                var first = server.Read();
                var call = server.Read();
                // The answer reuses the CallId and MethodName just read, so it answers exactly the
                // Login call.
                server.Write(RpcMessageType.Response, call.CallId, call.MethodName, new LoginResponse { LoginResult = new BoolAck(true), LicenseAgreementVersion = new LicenseAgreementVersion(), MyUserId = new UserId { Id = 7 } }, 0);
                EngineFrames.RunUntil(() => answer != null);
                // The lifetime ends before the asserts, so a failing assert leaves no live client
                // behind.
                connection.Terminate();

                Assert.Equal("GetUserInfo", first.MethodName);
                Assert.Equal(RpcMessageType.Call, call.MessageType);
                Assert.Equal(1, call.CallId);
                Assert.Equal("Login", call.MethodName);
                // Message unpacks the call's Data, which checks the payload as well as the frame
                // header.
                Assert.Equal("token", LoopbackServer.Message<LoginRequest>(call).Token);
                Assert.Equal(7, answer.MyUserId.Id);
            }
            Object.Destroy(dispatcher.gameObject);
            // One 0.02 s frame lets the deferred Destroy take effect before the next test.
            EngineLoop.Step(0.02f);
        }

        [Fact]
        public void AKeepAliveFromTheServerKeepsTheConnection()
        {
            var dispatcher = new GameObject("UnityDispatcher").AddComponent<UnityDispatcher>();
            var connection = Lifetimes.Define(EternalLifetime.Instance, "test");
            using (var server = new LoopbackServer())
            {
                var rpc = new RpcClient2(connection.Lifetime, dispatcher);
                rpc.Connect(connection.Lifetime, server.Address);
                UserInfoCropped answer = null;
                rpc.GetUserInfo(new UserId { Id = 5 }).Then(info => answer = info);

                server.Accept();
                var call = server.Read();
                // The keep-alive comes ahead of the response, so the answer arrives only if the
                // client reads past it.
                server.WriteKeepAlive();
                server.Write(RpcMessageType.Response, call.CallId, call.MethodName, new UserInfoCropped(), 0);
                EngineFrames.RunUntil(() => answer != null);
                connection.Terminate();

                Assert.NotNull(answer);
            }
            Object.Destroy(dispatcher.gameObject);
            EngineLoop.Step(0.02f);
        }
    }
}
