/*
 * Runs request/response calls and server notifications over a framed transport. Connect splits the
 * address, creates the transport and hooks its error, frame and connected signals under one
 * intersected lifetime whose end resets the connection state. Send numbers each call from zero,
 * records it in _calls with its send time and response type, and ships it as an RpcFrame. Incoming
 * frames must carry MessageIds 0, 1, 2 and so on, and go either to the pending call they answer or
 * to the notification processor. CheckTimeouts has to be polled from outside.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.RPC;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;
using Utils.Tools;
using Debug = UnityEngine.Debug;

namespace AgeOfPhoenix.Client.System.Scripts.RPC
{
    public class RpcClient2 : ActionServiceClient
    {
        /// <summary>
        /// One pending call: the response is deserialized to ResponseType and handed to Task, and
        /// Time is the Time.time value at sending, from which CheckTimeouts measures age.
        /// </summary>
        private struct RpcCallInfo
        {
            public readonly string MethodName;
            public readonly Type ResponseType;
            public readonly float Time;
            public readonly IUnityTask Task;

            public RpcCallInfo(string methodName, IUnityTask task, Type responseType, float time)
            {
                MethodName = methodName;
                Task = task;
                ResponseType = responseType;
                Time = time;
            }
        }

        /// <summary>
        /// All three limits are seconds, compared with differences of Time.time.
        /// </summary>
        private const int CallTimeout = 15;
        private const int RegisterCallTimeout = 30;
        private const int LongGetCallTimeout = 30;
        private readonly Lifetime _ownerLifetime;
        private readonly NotifyServiceNotificationProcessor _notificationProcessor;
        private IAsyncTcpTransport _tcpTransport;
        private Stopwatch _sw;
        /// <summary>
        /// Next outgoing call id, reset on every Connect and taken with post-increment, so a
        /// connection's calls are numbered 0, 1, 2 and so on.
        /// </summary>
        private int _callId;
        private int _expectedMessageId;
        private bool _connected;
        /// <summary>
        /// Calls sent but not yet answered, keyed by call id; an entry leaves on its response, and
        /// the whole table is cleared on a timeout or when the connection lifetime ends.
        /// </summary>
        private readonly Dictionary<int, RpcCallInfo> _calls = new Dictionary<int, RpcCallInfo>();

        public RpcClient2(Lifetime ownerLifetime, IDispatcher dispatcher) : base(dispatcher)
        {
            _ownerLifetime = ownerLifetime;
            OnConnected = new Signal<bool>(ownerLifetime);
            OnClosed = new Signal<bool>(ownerLifetime);
            OnError = new Signal<string>(ownerLifetime);
            // The catch-all listener logs every notification to NetLogs with -1 as its call id,
            // since a notification answers no call.
            _notificationProcessor = new NotifyServiceNotificationProcessorImpl(ownerLifetime)
                .Subscribe(ownerLifetime,
                    (methodName, data) =>
                    {
                        AgeOfPhoenix.Client.Assets.System.Core.Game.NetLogs.Push(-1, methodName, data, PacketLogIO.Notify);
                    }

                );
        }

        public bool Connected => _connected;

        public Signal<bool> OnConnected { get; private set; }
        public Signal<bool> OnClosed { get; private set; }
        public Signal<string> OnError { get; private set; }

        public INotifyServiceListener Notifications => _notificationProcessor;

        public void Connect(Lifetime lifetime, string address)
        {
            // _tcpTransport becomes null again only in the teardown action below, so a new Connect
            // needs the previous connection's lifetime to have ended.
            if (_tcpTransport != null)
            {
                Debug.LogError("RpcClient2: Already connected!");
                throw new Exception("Already connected!");
            }


            var lifetimeDefinition = Lifetimes.CreateIntersection(lifetime, _ownerLifetime);
            var readOnlyLifetime = lifetimeDefinition.Lifetime;

            // Both counters restart so call ids and expected message ids start at 0 for this
            // connection.
            _sw = Stopwatch.StartNew();
            _callId = 0;
            _expectedMessageId = 0;

            Debug.Log("[RpcClient] - Connect: " + address);

            string host;
            int port;
            // An address with exactly one colon is host and port, so "h:9000" gives host h and
            // port 9000; any other shape is used whole as the host with port 443. Port text that
            // does not parse leaves port at 0.
            var parts = address.Split(':');
            if (parts.Length == 2)
            {
                host = parts[0];
                int.TryParse(parts[1], out port);
            }
            else
            {
                host = address;
                port = 443;
            }

            // Teardown when the connection lifetime ends: pending calls are dropped without
            // resolving their tasks, and Connect may be called again.
            readOnlyLifetime.AddAction(() =>
            {
                    _tcpTransport = null;
                    _connected = false;
                    _calls.Clear();
                    _sw = null;
                }
            );

            _tcpTransport = new Channel.AsyncTcpTransport(readOnlyLifetime, _dispatcher, host, port, false);
            _tcpTransport.OnError.Subscribe(readOnlyLifetime, OnErrorInternal);
            // Any exception from frame handling, such as an out-of-order MessageId or an
            // unsupported message type, takes the same error path as a transport error.
            _tcpTransport.OnFrameReceived.Subscribe(readOnlyLifetime, frame =>
            {
                try
                {
                    OnFrameReceivedInternal(frame);
                }
                catch (Exception ex)
                {
                    OnErrorInternal(ex.Message);
                }
            });
            // _connected is set before OnConnected fires, so its subscribers already see Connected
            // as true.
            _tcpTransport.OnConnected.Subscribe(readOnlyLifetime, state =>
            {
                _connected = true;
                OnConnected.Fire(state);
            });
            _tcpTransport.Connect();
        }

        protected override void Send(string methodName, object request, Type responseType, IUnityTask task)
        {
            // With no transport the call is dropped: no id is used and the task is never resolved.
            if (_tcpTransport == null)
            {
                Debug.LogError("Send: _tcpTransport in NULL");
                return;
            }

            var currentCallId = _callId++;
            // Stored before sending so the response can find it; the send time starts the timeout
            // clock.
            _calls[currentCallId] = new RpcCallInfo(methodName, task, responseType, Time.time);


            AgeOfPhoenix.Client.Assets.System.Core.Game.NetLogs.Push(currentCallId, methodName, request, PacketLogIO.Call);

            using (var ms = new MemoryStream())
            {
                OurSerializer.Serialize(ms, request);
                // The response carries the same CallId, which ProcessResponse uses to find this
                // entry.
                var msg = new RpcFrame()
                {
                    MethodName = methodName,
                    MessageType = RpcMessageType.Call,
                    CallId = currentCallId,
                    Data = ms.ToArray()
                };

                _tcpTransport.Send(msg);
            }

            Debug.LogFormat("<b>RPC Call:</b> {0} {1}\n", currentCallId, methodName);
        }

        /// <summary>
        /// Fires OnError, marks the client disconnected, fires OnClosed with true, logs and records
        /// an analytics event; the transport and _calls are left as they are. A subscriber's
        /// exception is logged so the error path does not throw back into its caller.
        /// </summary>
        private void OnErrorInternal(string reason)
        {
            try
            {
                OnError.Fire(reason);
                _connected = false;
                OnClosed.Fire(true);
                Debug.LogError(reason);
                LogDisconnectedEvent(reason);
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
            }
        }

        /// <summary>
        /// Meant to be polled. A pending call older than CallTimeout is checked: a Register or
        /// long call still inside its 30 s limit is skipped, and anything else clears all calls
        /// and reports an error.
        /// </summary>
        public void CheckTimeouts()
        {
            if (_tcpTransport == null)
                return;

            // Проверка RPC Response
            float curTime = Time.time;

            // Returning right after the clear keeps the enumerator from advancing over the
            // modified dictionary, which would throw.
            foreach (var callInfo in _calls)
            {
                var val = callInfo.Value;
                // For example, a "GetMap" call sent at 10 s checked at 30 s is 20 s old, past 15
                // but under 30, so it is skipped.
                if (curTime - val.Time <= CallTimeout)
                    continue;

                if (val.MethodName == "Register")
                {
                    if (curTime - val.Time < RegisterCallTimeout)
                        continue;
                }
                else if (IsLongCall(val))
                {
                    if (curTime - val.Time < LongGetCallTimeout)
                        continue;
                }

                // One overdue call fails the whole connection: a "Move" call sent at 0 s and
                // checked at 16 s is past 15 s and neither Register nor long, so the error fires
                // and every pending call is dropped unresolved.
                OnErrorInternal("RPC call timeout: " + val.MethodName);
                _calls.Clear();
                return;
            }
        }

        /// <summary>
        /// Case-sensitive name test: a name starting with "Get" or containing "Chat" or "Login"
        /// anywhere counts, so "LoginWithVKWebGLClient" qualifies through "Login".
        /// </summary>
        private static bool IsLongCall(RpcCallInfo callInfo)
        {
            return callInfo.MethodName.StartsWith("Get") ||
                   callInfo.MethodName.Contains("Chat") ||
                   callInfo.MethodName.Contains("Login");
        }

        private void LogDisconnectedEvent(string reason)
        {
            AnalyticsContext.LogServerDisconnectedEvent(reason);
        }

        private void OnFrameReceivedInternal(RpcFrame rpcFrame)
        {
            // After Connect the first frame must carry 0; a gap or a repeat throws, and the frame
            // handler set up in Connect reports it through OnErrorInternal.
            if (rpcFrame.MessageId != _expectedMessageId)
            {
                throw new Exception(
                    string.Format("Expected {0} messageId, but receiver {1}", _expectedMessageId,
                        rpcFrame.MessageId));
            }

            // The counter advances before dispatch, so a frame whose handling throws still counts
            // as received.
            _expectedMessageId++;
            switch (rpcFrame.MessageType)
            {
                case RpcMessageType.Call:
                    // Calls coming from the server side are not handled; such a frame ends in the
                    // error path.
                    throw new NotSupportedException();

                case RpcMessageType.Response:
                    ProcessResponse(rpcFrame);
                    break;

                case RpcMessageType.Notification:
                    ProcessNotification(rpcFrame);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void ProcessResponse(RpcFrame rpcFrame)
        {
            RpcCallInfo callInfo;
            var callId = rpcFrame.CallId;
            // A response with an unknown call id, such as one arriving after a timeout cleared the
            // table, is ignored.
            if (!_calls.TryGetValue(callId, out callInfo))
                return;
            // Removed before deserializing, so a response that fails to deserialize leaves no
            // pending entry behind.
            _calls.Remove(callId);

            using (var ms = new MemoryStream(rpcFrame.Data))
            {
                var resp = OurSerializer.Deserialize(callInfo.ResponseType, ms);
                AgeOfPhoenix.Client.Assets.System.Core.Game.NetLogs.Push(rpcFrame.CallId, callInfo.MethodName, resp, PacketLogIO.Response);

                callInfo.Task.Resolve(resp);
            }
        }

        private void ProcessNotification(RpcFrame rpcFrame)
        {
            var data = rpcFrame.Data;

            // The raw frame bytes go to the processor, whose Deserialize casts them back to a byte
            // array.
            _notificationProcessor.Process(rpcFrame.MethodName, data);
        }
    }
}
