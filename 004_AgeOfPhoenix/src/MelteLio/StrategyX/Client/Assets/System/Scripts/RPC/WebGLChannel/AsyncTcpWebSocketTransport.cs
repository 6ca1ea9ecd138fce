/*
 * Implements the transport as a WebSocket driven by coroutines on a hidden persistent GameObject.
 * The constructor turns the host into a ws or wss URI. Connect starts a coroutine that connects
 * and then launches one send loop and one receive loop, and the end of the lifetime closes the
 * socket and destroys the host object. Send only queues frames: the send loop drains the queue
 * once per frame with a 4-byte length prefix on each, and the receive loop gathers bytes in a
 * BufferQueue, cuts them into length-prefixed frames and fires each through OnFrameReceived.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using UnityEngine;
using UnityTools.Threading;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.RPC.WebGLChannel
{
    public class AsyncTcpWebSocketTransport : IAsyncTcpTransport
    {
        /// <summary>
        /// Growable FIFO byte buffer: data is appended at _length, and reads always take from index
        /// 0 and shift the rest down.
        /// </summary>
        private class BufferQueue
        {
            private int _length;
            private byte[] _buffer = new byte[1024];

            public void Enqueue(byte[] bytes)
            {
                // increment is the number of bytes that do not fit in the free space; growth goes
                // to the larger of the exact need and double the size. With 1024 bytes holding
                // 1000, adding 100 needs 1100 and grows to 2048, while adding 3000 needs 4000 and
                // grows to exactly 4000.
                var increment = bytes.Length - (_buffer.Length - _length);
                if (increment > 0)
                {
                    var newLength = _buffer.Length + increment;

                    if (_buffer.Length * 2 > newLength)
                    {
                        newLength = _buffer.Length * 2;
                    }

                    Array.Resize(ref _buffer, newLength);
                }

                global::System.Buffer.BlockCopy(bytes, 0, _buffer, _length, bytes.Length);
                _length += bytes.Length;
            }

            public int Length
            {
                get { return _length; }
            }

            /// <summary>
            /// Caller must ensure at least four bytes are queued; BitConverter reads them in the
            /// machine's byte order.
            /// </summary>
            public int DequeueInt32()
            {
                var size = 4;
                var val = BitConverter.ToInt32(_buffer, 0);
                global::System.Buffer.BlockCopy(_buffer, size, _buffer, 0, _length - size);
                _length -= size;

                return val;
            }

            /// <summary>
            /// count must not exceed Length; the bytes are copied out before the remainder moves to
            /// the front.
            /// </summary>
            public byte[] DequeueBytes(int count)
            {
                var bytesResult = new byte[count];

                global::System.Buffer.BlockCopy(_buffer, 0, bytesResult, 0, count);
                global::System.Buffer.BlockCopy(_buffer, count, _buffer, 0, _length - count);
                _length -= count;

                return bytesResult;
            }
        }

        private Signal<string> _onError;
        private Signal<RpcFrame> _onFrameReceived;
        private Signal<bool> _onConnected;

        private WebSocket _socket;
        private WebSocketMonoBehaviour _behaviour;
        private Queue<RpcFrame> _sendQueue;

        public AsyncTcpWebSocketTransport(Lifetime lifetime, IDispatcher dispatcher, string host, int port)
        {
            _onConnected = new Signal<bool>(lifetime);
            _onFrameReceived = new Signal<RpcFrame>(lifetime);
            _onError = new Signal<string>(lifetime);

            _sendQueue = new Queue<RpcFrame>();

            if (host.StartsWith("http://"))
            {
                host = host.Replace("http://", "ws://");
            }

            if (host.StartsWith("https://"))
            {
                host = host.Replace("https://", "wss://");
            }

            if (!host.StartsWith("ws://") && !host.StartsWith("wss://"))
            {
                if (port == 443)
                {
                    host = "wss://" + host;
                }
                else
                {
                    host = "ws://" + host;
                }
            }

            _socket = new WebSocket(new Uri(host + ":" + port));
            // A component is needed to run coroutines, and DontDestroyOnLoad keeps it, and with it
            // the loops, alive across scene loads.
            _behaviour = new GameObject("WebSocket").AddComponent<WebSocketMonoBehaviour>();
            MonoBehaviour.DontDestroyOnLoad(_behaviour.gameObject);
            
            // A failing Close is reported through OnError instead of escaping; queued frames are
            // then discarded and the loops stopped before the host object is destroyed.
            lifetime.AddAction(() =>
            {
                try
                {
                    _socket.Close();
                }
                catch (Exception e)
                {
                    _onError.Fire(e.Message + ", " + e.StackTrace);
                }

                _sendQueue.Clear();
                _behaviour.StopAllCoroutines();
                MonoBehaviour.Destroy(_behaviour.gameObject);
            });
        }

        public ISignal<string> OnError { get { return _onError; } }
        public ISignal<RpcFrame> OnFrameReceived { get { return _onFrameReceived; } }
        public ISignal<bool> OnConnected { get { return _onConnected; } }
        

        public void Connect()
        {
            _behaviour.StartCoroutine(ConnectInternal());
        }
        
        public void Send(RpcFrame rpcFrame)
        {
            // Frames wait here for the send loop, so frames queued before the connection succeeds
            // go out once that loop starts.
            _sendQueue.Enqueue(rpcFrame);
        }

        private void FireError(string message)
        {
            _onError.Fire(message);
        }

        private IEnumerator ConnectInternal()
        {
            // The connection attempt begins on the next frame at the earliest, after Connect has
            // returned to its caller.
            yield return null;
            yield return _behaviour.StartCoroutine(_socket.Connect());
            // A failed connect only fires OnError: OnConnected is not fired and neither loop
            // starts.
            if (_socket.error != null)
            {
                FireError(_socket.error);
            }
            else
            {
                _onConnected.Fire(true);
                _behaviour.StartCoroutine(SendData());
                _behaviour.StartCoroutine(ReceiveData());
            }
        }

        private IEnumerator ReceiveData()
        {
            var buffer = new BufferQueue();

            // Alternates between reading a 4-byte size and reading that many body bytes. Every
            // complete message already buffered is handled within the same frame.
            int requiredBytes = 4;
            var isReadingSize = true;
            
            while (true)
            {
                yield return null;

                // Every message already received is drained into the buffer, and Recv returning
                // null ends the drain.
                var data = _socket.Recv();
                if (_socket.error != null)
                {
                    // An error ends the receive loop for good, while the send loop keeps running.
                    FireError(_socket.error);
                    yield break;
                }

                while (data != null)
                {
                    buffer.Enqueue(data);
                    data = _socket.Recv();
                }

                // With 10 bytes buffered, a size of 6 then 6 body bytes, the loop reads the size,
                // then the body, fires one frame and exits at 0 bytes; with only 3 body bytes it
                // exits, and the next frame resumes still waiting for 6.
                while (buffer.Length >= requiredBytes)
                {
                    if (isReadingSize)
                    {
                        if (buffer.Length >= requiredBytes)
                        {
                            requiredBytes = buffer.DequeueInt32();
                            // 0x200000 is 2,097,152 bytes. A size of 0 passes and yields a frame
                            // deserialized from an empty body.
                            if (requiredBytes < 0 || requiredBytes > 0x200000)
                            {
                                string errorMessage = "Invalid incoming packetSize: " + requiredBytes;
                                FireError(errorMessage);
                                yield break;
                            }
                            isReadingSize = false;
                        }
                    }
                    else
                    {
                        if (buffer.Length >= requiredBytes)
                        {
                            var bytes = buffer.DequeueBytes(requiredBytes);
                            // An exception from deserializing leaves the coroutine, which Unity
                            // then stops, ending the receive loop.
                            var message =
                                OurSerializer.Deserialize<RpcFrame>(new MemoryStream(bytes));
                            _onFrameReceived.Fire(message);

                            isReadingSize = true;
                            requiredBytes = 4;
                        }
                    }
                }
            }
        }

        private IEnumerator SendData()
        {
            var buffer = new MemoryStream();

            while (true)
            {
                yield return null;
                while (_sendQueue.Count > 0)
                {
                    var message = _sendQueue.Dequeue();
                    buffer.Position = 0;
                    // protobuf-net's Fixed32 style writes the body length as 4 bytes ahead of the
                    // body, the framing the receive loop parses.
                    OurSerializer.SerializeWithLengthPrefix(buffer, message, PrefixStyle.Fixed32);
                    // The reused stream is rewound but never truncated, so the size comes from the
                    // write position; the stream length can still include bytes from a longer
                    // earlier frame.
                    var len = (int) buffer.Position;
                    var data = new byte[len];
                    buffer.Position = 0;
                    buffer.Read(data, 0, len);
                    _socket.Send(data);

                    // A send error is reported, but the loop carries on with the next queued
                    // frame.
                    if (_socket.error != null)
                    {
                        FireError(_socket.error);
                    }
                }
            }
        }
    }

    
    /// <summary>
    /// Empty component whose only role here is to host the transport's coroutines.
    /// </summary>
    public class WebSocketMonoBehaviour : MonoBehaviour
    {
        
    }
}
