/*
 * Runs a length-prefixed frame connection over a read stream and a write stream using two
 * background threads. Callers queue frames through Send. The writer thread wakes on the queue
 * event, drains every queued frame under the lock and writes each with a 4-byte length prefix, and
 * it sends a zero-length ping after 15 seconds without output. The reader thread reads a 4-byte
 * size header and then that many body bytes, and it passes the deserialized frame to the receive
 * callback. Both threads report failures through the error callback and exit; Start must run
 * before any I/O, and CloseAndJoin stops both threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;

namespace AgeOfPhoenix.Client.System.Scripts.RPC.Channel
{
    public class AsyncStreamRpcChannel
    {
        private const float PingPeriod = 15f;
        /// <summary>
        /// Only the first 4 bytes are written, which forms a zero-length header; ReadRun skips such
        /// headers without producing a frame.
        /// </summary>
        private static readonly byte[] PingPacket = new byte[5];
        /// <summary>
        /// CloseAndJoin sets this event and nothing resets it, so once it is set the writer stops
        /// at its next wake-up.
        /// </summary>
        private readonly ManualResetEvent _closeEvent = new ManualResetEvent(false);

        private readonly Action<RpcFrame> _receiveAction;
        private readonly Action<string> _errorAction;

        private Stream _readStream;
        private readonly Thread _readThread;
        /// <summary>
        /// Send and the writer thread share this queue, and both touch it only under _queueMutex.
        /// </summary>
        private readonly Queue<RpcFrame> _queuedMessages = new Queue<RpcFrame>();
        /// <summary>
        /// An AutoResetEvent folds several Set calls into one wake-up, so the writer empties the
        /// whole queue each time it wakes.
        /// </summary>
        private readonly AutoResetEvent _queueEvent = new AutoResetEvent(false);
        private Stream _writeStream;
        private readonly Thread _writeThread;
        /// <summary>
        /// The I/O threads update these counters with Interlocked, and other threads read them
        /// through the properties.
        /// </summary>
        private long _totalBytesRead;
        private long _totalBytesWritten;
        private Socket _socket;
        private readonly object _queueMutex = new object();

        public AsyncStreamRpcChannel(Action<RpcFrame> receiveAction, Action<string> errorAction)
        {
            _errorAction = errorAction;
            _receiveAction = receiveAction;
            _readThread = new Thread(ReadRun) { IsBackground = true };
            _writeThread = new Thread(WriteRun) { IsBackground = true };
        }

        public long TotalBytesRead => Interlocked.Read(ref _totalBytesRead);

        public long TotalBytesWritten => Interlocked.Read(ref _totalBytesWritten);

        public void Start(Stream readStream, Stream writeStream, Socket socket)
        {
            _socket = socket;
            _readStream = readStream;
            _writeStream = writeStream;
            _readThread.Start();
            _writeThread.Start();
        }

        /// <summary>
        /// The close event is set first so a waiting writer can leave. Closing the streams then
        /// makes a blocked Read or Write fail, so both threads exit. Join is skipped for threads
        /// that never started, because Join on an unstarted thread throws.
        /// </summary>
        public void CloseAndJoin()
        {
            _closeEvent.Set();
            _readStream?.Close();
            _writeStream?.Close();
            if (_readThread.ThreadState != ThreadState.Unstarted)
                _readThread.Join();
            if (_writeThread.ThreadState != ThreadState.Unstarted)
                _writeThread.Join();
        }

        /// <summary>
        /// Frames sent before Start stay in the queue and are written once the writer thread runs.
        /// </summary>
        internal void Send(RpcFrame message)
        {
            lock (_queueMutex)
            {
                _queuedMessages.Enqueue(message);
                _queueEvent.Set();
            }
        }

        private void ReadRun()
        {
            // The buffer starts at 1024 bytes and is replaced with a larger one when a body needs
            // it; it never shrinks.
            var readBytes = new byte[1024];
            // wantToRead counts the bytes still missing from the current header or body, and
            // totalRead is the offset reached so far. Read may return fewer bytes than asked: if
            // it returns 3 of a 4-byte header, wantToRead becomes 1 and the next read starts at
            // offset 3.
            var wantToRead = 4;
            var totalRead = 0;
            var readHeader = true;
            while (true)
            {
                try
                {
                    int read;
                    try
                    {
                        _socket.Poll(0, SelectMode.SelectRead);
                        read = _readStream.Read(readBytes, totalRead, wantToRead);
                        // Read returns zero bytes when the peer has closed its side of the stream.
                        if (read == 0)
                        {
                            _errorAction("Connection Closed Remotely");
                            break;
                        }
                        Interlocked.Add(ref _totalBytesRead, read);
                    }
                    catch (InvalidOperationException ex)
                    {
                        _errorAction("StreamRpcChannel.ReadRun: " + ex);
                        break;
                    }
                    catch (IOException ex)
                    {
                        _errorAction("StreamRpcChannel.ReadRun: " + ex);
                        break;
                    }

                    totalRead += read;
                    wantToRead -= read;
                    if (wantToRead == 0)
                    {
                        if (readHeader)
                        {
                            // BitConverter decodes the header in the host's byte order. A size
                            // above 2097152 (2 MiB) or below zero throws, and the outer catch ends
                            // the read loop.
                            wantToRead = BitConverter.ToInt32(readBytes, 0);
                            if (wantToRead > 2097152 || wantToRead < 0)
                                throw new Exception("Invalid incoming packetSize: " + wantToRead);
                            totalRead = 0;
                            // A zero size is a ping, so no body is read and the loop goes back to
                            // waiting for the next header.
                            if (wantToRead == 0)
                            {
                                wantToRead = 4;
                                continue;
                            }
                            readHeader = false;
                            // A 5000-byte size, for example, replaces the 1024-byte buffer with a
                            // 5000-byte one, which is kept for later frames.
                            if (wantToRead > readBytes.Length)
                                readBytes = new byte[wantToRead];
                            continue;
                        }

                        // A body of exactly one byte is dropped without deserializing. A body of
                        // any other size is parsed from the first totalRead bytes and passed to
                        // the receive callback on this reader thread.
                        if (totalRead != 1)
                        {
                            var stream = new MemoryStream(readBytes, 0, totalRead);
                            var message = OurSerializer.Deserialize<RpcFrame>(stream);
                            _receiveAction(message);
                        }
                        readHeader = true;
                        wantToRead = 4;
                        totalRead = 0;
                    }
                }
                catch (Exception ex)
                {
                    _errorAction("StreamRpcChannel.ReadRun: " + ex);
                    break;
                }
            }
        }

        private void WriteRun()
        {
            // WaitAny returns 0 for a queued frame, 1 for close, or WaitTimeout after PingPeriod
            // seconds, so the ping check still runs when nothing is sent.
            var array = new WaitHandle[] { _queueEvent, _closeEvent };
            var end = false;
            // One MemoryStream is reused for every frame. Position is reset to 0 but the length is
            // not, so only the first Position bytes of GetBuffer are written and the stale tail of
            // an earlier, longer frame is never sent.
            var memoryStream = new MemoryStream();
            var lastPingTicks = DateTime.Now.Ticks;
            while (!end)
            {
                try
                {
                    var waitAny = WaitHandle.WaitAny(array, TimeSpan.FromSeconds(PingPeriod));
                    while (true)
                    {
                        RpcFrame msg;
                        lock (_queueMutex)
                        {
                            // A ping is considered only once the queue is empty. After a dequeue
                            // the lock is released before the write, so Send is not blocked during
                            // frame I/O.
                            if (_queuedMessages.Count == 0)
                            {
                                CheckPing(ref lastPingTicks);
                                break;
                            }
                            msg = _queuedMessages.Dequeue();
                        }
                        try
                        {
                            memoryStream.Position = 0L;
                            OurSerializer.SerializeWithLengthPrefix(memoryStream, msg, PrefixStyle.Fixed32);
                            _writeStream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Position);
                            _writeStream.Flush();
                            // Every written frame counts as activity and postpones the next ping.
                            lastPingTicks = DateTime.Now.Ticks;
                            Interlocked.Add(ref _totalBytesWritten, memoryStream.Position);
                        }
                        catch (InvalidOperationException ex)
                        {
                            _errorAction("StreamRpcChannel.WriteRun: " + ex);
                            end = true;
                            break;
                        }
                        catch (IOException ex)
                        {
                            _errorAction("StreamRpcChannel.WriteRun: " + ex);
                            end = true;
                            break;
                        }
                    }
                    // On close, the drain loop above runs once before this exit.
                    if (waitAny == 1)
                        break;
                }
                catch (Exception ex)
                {
                    _errorAction("StreamRpcChannel.WriteRun: " + ex);
                    break;
                }
            }
        }

        /// <summary>
        /// The 4-byte zero header is written only when more than PingPeriod seconds have passed
        /// since the last frame or ping. This runs inside the queue lock, so Send waits while the
        /// ping is written.
        /// </summary>
        private void CheckPing(ref long lastPingTicks)
        {
            if (DateTime.Now.Ticks - lastPingTicks > TimeSpan.FromSeconds(PingPeriod).Ticks)
            {
                lastPingTicks = DateTime.Now.Ticks;
                _writeStream.Write(PingPacket, 0, 4);
                _writeStream.Flush();
            }
        }
    }
}
