using Utils;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.RPC
{
    /// <summary>
    /// A connection that carries RpcFrames to the server and back: Connect opens it, Send queues a
    /// frame, and the signals report the opening, each frame received and any error.
    /// </summary>
    public interface IAsyncTcpTransport
    {
        ISignal<bool> OnConnected { get; }
        ISignal<string> OnError { get; }
        ISignal<RpcFrame> OnFrameReceived { get; }

        void Connect();

        void Send(RpcFrame frame);
    }
}
