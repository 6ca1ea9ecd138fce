/*
 * Plays the server side of one TCP connection on loopback for tests. The constructor starts
 * listening on a port the OS picks, and Address reports that port so a client can connect. Accept
 * must run before Read, Write, WriteKeepAlive or Drop, because those use the stream it sets.
 * Frames travel as a four-byte length followed by a serialized RpcFrame: Write nests the message's
 * own bytes in the frame's Data, and Message unpacks them again. Dispose closes the client if one
 * was accepted and stops the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;

namespace Tests.Rpc
{
    /// <summary>
    /// The server end of one loopback connection, in the client's framing: it reads the frames
    /// the client sends and writes frames to it.
    /// </summary>
    internal class LoopbackServer : IDisposable
    {
        /// <summary>
        /// Port 0 asks the OS for any free port, so no fixed port is needed.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private TcpClient _client;
        private Stream _stream;

        public LoopbackServer()
        {
            _listener.Start();
        }

        public string Address
        {
            get { return "127.0.0.1:" + ((IPEndPoint) _listener.LocalEndpoint).Port; }
        }

        public void Accept()
        {
            var accept = _listener.AcceptTcpClientAsync();
            // The wait is bounded at 10 s, so a client that never connects fails the test instead
            // of hanging it.
            if (!accept.Wait(TimeSpan.FromSeconds(10)))
                throw new TimeoutException("the client did not connect");
            _client = accept.Result;
            // With a 10000 ms receive timeout, a silent client makes Read fail rather than block.
            _client.ReceiveTimeout = 10000;
            _stream = _client.GetStream();
        }

        /// <summary>
        /// The client's next frame, past its keep-alives (length 0).
        /// </summary>
        public RpcFrame Read()
        {
            while (true)
            {
                // BitConverter reads the header in the machine's byte order. On little-endian
                // hosts this matches the Fixed32 prefix that protobuf-net writes in Write.
                var length = BitConverter.ToInt32(ReadBytes(4), 0);
                // A zero header carries no body, so the loop goes straight on to the next header.
                if (length != 0)
                    return OurSerializer.Deserialize<RpcFrame>(new MemoryStream(ReadBytes(length)));
            }
        }

        public void Write(RpcMessageType type, int callId, string methodName, object message, int messageId)
        {
            var data = new MemoryStream();
            // The message is serialized on its own first, and its bytes become the frame's Data;
            // the reader deserializes Data by type, as Message does.
            OurSerializer.Serialize(data, message);
            var frame = new RpcFrame { MessageType = type, CallId = callId, MethodName = methodName, Data = data.ToArray(), MessageId = messageId };
            var bytes = new MemoryStream();
            // Fixed32 puts the four-byte length ahead of the frame, which is the header Read
            // expects.
            OurSerializer.SerializeWithLengthPrefix(bytes, frame, PrefixStyle.Fixed32);
            _stream.Write(bytes.ToArray(), 0, (int) bytes.Length);
        }

        /// <summary>
        /// A keep-alive: a frame header of length 0 with no body.
        /// </summary>
        public void WriteKeepAlive()
        {
            // Four zero bytes read back as length 0.
            _stream.Write(new byte[4], 0, 4);
        }

        public void Drop()
        {
            // Only the connection closes here; the listener keeps running until Dispose.
            _client.Close();
        }

        public void Dispose()
        {
            if (_client != null)
                _client.Close();
            _listener.Stop();
        }

        public static T Message<T>(RpcFrame frame)
        {
            return OurSerializer.Deserialize<T>(new MemoryStream(frame.Data));
        }

        private byte[] ReadBytes(int count)
        {
            var bytes = new byte[count];
            var read = 0;
            while (read < count)
            {
                // Read may return fewer bytes than asked, so the loop keeps going until count
                // bytes arrive. For example, asking for 4 and getting 3 leads to one more read of
                // 1. A return of 0 means the peer closed.
                var n = _stream.Read(bytes, read, count - read);
                if (n == 0)
                    throw new EndOfStreamException("the client closed the connection");
                read += n;
            }
            return bytes;
        }
    }
}
