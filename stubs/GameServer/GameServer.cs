// Stand-in for the game server the client logs in to and calls; the server itself is not rebuilt. It listens on
// 127.0.0.1 at the port given on its command line and speaks the client's framing: each frame is a 4-byte
// little-endian length and a protobuf RpcFrame; a length of 0 from the client is its keep-alive. Every call is
// answered from Answers (a plain response of the type IActionService declares), in order, and what it sends on one
// connection is numbered 0, 1, 2... in MessageId, as the client requires. It prints each call it receives.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;

namespace GameServer
{
    /// <summary>
    /// Usage: GameServer PORT. Port 0 takes a free port; the first line printed names the port.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: GameServer PORT");
                return 2;
            }

            var answers = new Answers(Path.Combine(AppContext.BaseDirectory, "Data"));
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("GameServer listening on 127.0.0.1:" + ((IPEndPoint) listener.LocalEndpoint).Port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Connection(client, answers).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// One client connection: reads its calls and answers each in turn.
    /// </summary>
    public class Connection
    {
        private readonly TcpClient _client;
        private readonly Answers _answers;
        private int _messageId;

        public Connection(TcpClient client, Answers answers)
        {
            _client = client;
            _answers = answers;
        }

        public void Run()
        {
            try
            {
                using (_client)
                using (var stream = _client.GetStream())
                {
                    RpcFrame call;
                    while ((call = Read(stream)) != null)
                    {
                        var response = call.MessageType == RpcMessageType.Call ? _answers.Answer(call.MethodName, call.Data) : null;
                        Console.WriteLine(call.CallId + " " + call.MethodName + (response == null ? " (not answered)" : ""));
                        if (response != null)
                            Write(stream, call, response);
                    }
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine("connection closed");
        }

        /// <summary>
        /// The next frame, skipping keep-alives; null when the client has closed the connection.
        /// </summary>
        private static RpcFrame Read(Stream stream)
        {
            while (true)
            {
                var header = ReadExactly(stream, 4);
                if (header == null)
                    return null;
                var length = BitConverter.ToInt32(header, 0);
                if (length == 0)
                    continue;
                var body = ReadExactly(stream, length);
                if (body == null)
                    return null;
                return OurSerializer.Deserialize<RpcFrame>(new MemoryStream(body));
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            var read = 0;
            while (read < count)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        private void Write(Stream stream, RpcFrame call, object response)
        {
            var data = new MemoryStream();
            OurSerializer.Serialize(data, response);
            var frame = new RpcFrame
            {
                MessageType = RpcMessageType.Response,
                CallId = call.CallId,
                MethodName = call.MethodName,
                Data = data.ToArray(),
                MessageId = _messageId++
            };
            var bytes = new MemoryStream();
            OurSerializer.SerializeWithLengthPrefix(bytes, frame, PrefixStyle.Fixed32);
            stream.Write(bytes.GetBuffer(), 0, (int) bytes.Length);
            stream.Flush();
        }
    }
}
