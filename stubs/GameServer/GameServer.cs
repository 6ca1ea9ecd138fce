// Stand-in for the game server the client logs in to and calls; the server itself is not rebuilt. It listens on
// 127.0.0.1 at the port given on its command line and speaks the client's framing: each frame is a 4-byte
// little-endian length and a protobuf RpcFrame; a length of 0 from the client is its keep-alive. Every call is
// answered from Answers (a plain response of the type IActionService declares), in order, and what it sends on one
// connection is numbered 0, 1, 2... in MessageId, as the client requires. It prints each call it receives.
// Server runs it in-process too (the job tests start it so), and pushes notifications to the clients.
using System;
using System.Collections.Generic;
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

            var server = new Server(port);
            Console.WriteLine("GameServer listening on 127.0.0.1:" + server.Port);
            server.Run();
            return 0;
        }
    }

    /// <summary>
    /// The listening server: answers each connection from one Answers, and pushes notifications to them.
    /// </summary>
    public class Server
    {
        private TcpListener _listener;
        private bool _stopped;
        private readonly List<Connection> _connections = new List<Connection>();

        /// <summary>
        /// Listens on 127.0.0.1 at the port (0 takes a free one), with the made-up data beside the program.
        /// </summary>
        public Server(int port)
        {
            Answers = new Answers(Path.Combine(AppContext.BaseDirectory, "Data"));
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint) _listener.LocalEndpoint).Port;
        }

        public Answers Answers { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// Accepts connections until Stop.
        /// </summary>
        public void Run()
        {
            try
            {
                while (true)
                {
                    var connection = new Connection(_listener.AcceptTcpClient(), Answers);
                    lock (_connections)
                    {
                        _connections.Add(connection);
                    }
                    new Thread(connection.Run) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>
        /// Runs the server on a thread of its own (after Stop, listening again at the same port: a server restart).
        /// </summary>
        public void Start()
        {
            if (_stopped)
            {
                _listener = new TcpListener(IPAddress.Loopback, Port);
                _listener.Start();
                _stopped = false;
            }
            new Thread(Run) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Sends a notification (its name as NotifyServiceNotificationProcessor knows it, and its message) to every
        /// client connected.
        /// </summary>
        public void Notify(string name, object message)
        {
            lock (_connections)
            {
                foreach (var connection in _connections)
                {
                    connection.Notify(name, message);
                }
            }
        }

        /// <summary>
        /// Stops listening and closes the connections.
        /// </summary>
        public void Stop()
        {
            _stopped = true;
            _listener.Stop();
            lock (_connections)
            {
                foreach (var connection in _connections)
                {
                    connection.Close();
                }
            }
        }
    }

    /// <summary>
    /// One client connection: reads its calls and answers each in turn.
    /// </summary>
    public class Connection
    {
        private readonly TcpClient _client;
        private readonly Stream _stream;
        private readonly Answers _answers;
        private int _messageId;

        public Connection(TcpClient client, Answers answers)
        {
            _client = client;
            _stream = client.GetStream();
            _answers = answers;
        }

        public void Run()
        {
            try
            {
                using (_client)
                using (_stream)
                {
                    RpcFrame call;
                    while ((call = Read(_stream)) != null)
                    {
                        var response = call.MessageType == RpcMessageType.Call ? _answers.Answer(call.MethodName, call.Data) : null;
                        Console.WriteLine(call.CallId + " " + call.MethodName + (response == null ? " (not answered)" : ""));
                        if (response != null)
                        {
                            Write(RpcMessageType.Response, call.CallId, call.MethodName, response);
                        }
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            Console.WriteLine("connection closed");
        }

        public void Notify(string name, object message)
        {
            try
            {
                Write(RpcMessageType.Notification, 0, name, message);
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public void Close()
        {
            _client.Close();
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
                {
                    return null;
                }
                var length = BitConverter.ToInt32(header, 0);
                if (length == 0)
                {
                    continue;
                }
                var body = ReadExactly(stream, length);
                if (body == null)
                {
                    return null;
                }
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
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }

        /// <summary>
        /// Writes one frame; responses and notifications share the MessageId count, so they go one at a time.
        /// </summary>
        private void Write(RpcMessageType type, int callId, string methodName, object message)
        {
            var data = new MemoryStream();
            OurSerializer.Serialize(data, message);
            lock (_stream)
            {
                var frame = new RpcFrame
                {
                    MessageType = type,
                    CallId = callId,
                    MethodName = methodName,
                    Data = data.ToArray(),
                    MessageId = _messageId++
                };
                var bytes = new MemoryStream();
                OurSerializer.SerializeWithLengthPrefix(bytes, frame, PrefixStyle.Fixed32);
                _stream.Write(bytes.GetBuffer(), 0, (int) bytes.Length);
                _stream.Flush();
            }
        }
    }
}
