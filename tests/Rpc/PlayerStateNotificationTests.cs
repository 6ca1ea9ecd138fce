using System;
using System.IO;
using System.IO.Compression;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using UnityEngine;
using Xunit;

namespace Tests.Rpc
{
    [Collection("Engine")]
    public class PlayerStateNotificationTests
    {
        /// <summary>
        /// An empty game-data bundle, compressed and framed as the client saves it.
        /// </summary>
        private static byte[] EmptyGameData()
        {
            var bytes = new MemoryStream();
            using (var zip = new GZipStream(bytes, CompressionMode.Compress, true))
            {
                OurSerializer.SerializeWithLengthPrefix(zip, new GDBundleHeader { ApiVersion = ApiVersionProvider.ApiVersion, GDVersion = 1 }, PrefixStyle.Fixed32);
                OurSerializer.SerializeWithLengthPrefix(zip, new GDBundle(), PrefixStyle.Fixed32);
            }
            return bytes.ToArray();
        }

        [Fact]
        public void ANotificationReachesTheSubscriberPlayerStateRegisters()
        {
            Tests.ClientState.ClientStateTests.StartGame();
            Game.ExternalDataLoader.SaveGD(EmptyGameData());
            Game.LoadGameData(Game.ExternalDataLoader);
            var connection = Lifetimes.Define(EternalLifetime.Instance, "test");
            using (var server = new LoopbackServer())
            {
                Game.Rpc.Connect(connection.Lifetime, server.Address);
                server.Accept();
                // As a server sends it: every required member set (the game server stand-in's plain answer).
                var state = GameServer.Answers.Plain<UserFullState>();
                state.ServerTime = DateTime.UtcNow.Ticks;
                Game.State.Load(state);

                var timer = new TimerInfo { Id = new TimerId("timer") };
                server.Write(RpcMessageType.Notification, 0, "TimerAdded", timer, 0);
                var reached = EngineFrames.RunUntil(() => Game.Timers.GetTimerInfo(new TimerId("timer")) != null);
                connection.Terminate();

                Assert.True(reached);
            }
            // The engine's end of play: the game's lifetime ends, and with it what it subscribed to the UI manager.
            EngineLoop.EndRun();
        }
    }
}
