/*
 * Adapts the game's RPC client to GameConnectionProvider. It reports the connected state and
 * forwards close and connect events. The listeners are called with no arguments and the event
 * payload is dropped.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
    public class StrategyXConnectionProvider : GameConnectionProvider
    {
        public override bool Connected => ConnectionManager.RpcClient.Connected;

        public override void SubscribeOnClose(Lifetime lifetime, System.Action listener)
        {
            ConnectionManager.RpcClient.OnClosed.Subscribe(lifetime, b => listener.Invoke());
        }

        public override void SubscribeOnConnect(Lifetime lifetime, System.Action listener)
        {
            ConnectionManager.RpcClient.OnConnected.Subscribe(lifetime, b => listener.Invoke());
        }
    }
}
