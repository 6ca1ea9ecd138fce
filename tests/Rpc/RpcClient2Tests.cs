using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;
using Xunit;

namespace Tests.Rpc
{
    [Collection("Engine")]
    public class RpcClient2Tests
    {
        /// <summary>
        /// Holds what the transport threads hand over until the test runs it, as the engine's main
        /// thread would.
        /// </summary>
        private class QueueDispatcher : IDispatcher
        {
            private readonly Queue<Action> _actions = new Queue<Action>();

            public void Dispatch(Action action)
            {
                lock (_actions)
                    _actions.Enqueue(action);
            }

            public void RunUntil(Func<bool> done)
            {
                var time = Stopwatch.StartNew();
                while (!done())
                {
                    Action action = null;
                    lock (_actions)
                    {
                        if (_actions.Count > 0)
                            action = _actions.Dequeue();
                    }
                    if (action != null)
                        action();
                    else if (time.Elapsed > TimeSpan.FromSeconds(10))
                        throw new TimeoutException();
                    else
                        Thread.Sleep(1);
                }
            }
        }

        [Fact]
        public void ACallSendsItsFrameAndItsAnswerResolvesTheTask()
        {
            var dispatcher = new QueueDispatcher();
            var connection = Lifetimes.Define(EternalLifetime.Instance, "test");
            using (var server = new LoopbackServer())
            {
                var rpc = new RpcClient2(connection.Lifetime, dispatcher);
                rpc.Connect(connection.Lifetime, server.Address);
                rpc.GetUserInfo(new UserId { Id = 5 });
                LoginResponse answer = null;
                rpc.Login(new LoginRequest { Token = "token", ClientVersion = new ClientVersionRequest() }).Then(response => answer = response);

                server.Accept();
                var first = server.Read();
                var call = server.Read();
                server.Write(RpcMessageType.Response, call.CallId, call.MethodName, new LoginResponse { LoginResult = new BoolAck(true), LicenseAgreementVersion = new LicenseAgreementVersion(), MyUserId = new UserId { Id = 7 } }, 0);
                dispatcher.RunUntil(() => answer != null);
                connection.Terminate();

                Assert.Equal("GetUserInfo", first.MethodName);
                Assert.Equal(RpcMessageType.Call, call.MessageType);
                Assert.Equal(1, call.CallId);
                Assert.Equal("Login", call.MethodName);
                Assert.Equal("token", LoopbackServer.Message<LoginRequest>(call).Token);
                Assert.Equal(7, answer.MyUserId.Id);
            }
        }
    }
}
