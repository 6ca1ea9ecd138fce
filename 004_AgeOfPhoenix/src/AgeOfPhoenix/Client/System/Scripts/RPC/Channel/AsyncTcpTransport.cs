/*
 * Opens a TCP connection, optionally wrapped in TLS, and drives an AsyncStreamRpcChannel over it,
 * turning the channel's thread callbacks into signals. Connect builds the channel at once. A
 * background thread then connects, registers cleanup on the lifetime, starts the channel and fires
 * OnConnected. Every signal is fired through the dispatcher, not on the I/O threads. Send forwards
 * frames to the current channel and drops them once the lifetime cleanup has cleared it.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.RPC;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.System.Scripts.RPC.Channel {
    public class AsyncTcpTransport : IAsyncTcpTransport {
        private readonly Lifetime _lifetime;
        private readonly IDispatcher _dispatcher;
        private readonly string _hostname;
        private readonly int _port;
        private readonly bool _secure;
        /// <summary>
        /// This field is volatile because the calling thread sets it, the connect thread and Send
        /// read it, and the lifetime action clears it.
        /// </summary>
        private volatile AsyncStreamRpcChannel _channel;

        public AsyncTcpTransport(Lifetime lifetime, IDispatcher dispatcher, string hostname, int port, bool secure) {
            _lifetime = lifetime;
            _dispatcher = dispatcher;
            _hostname = hostname;
            _port = port;
            _secure = secure;
            OnConnected = new Signal<bool>(lifetime);
            OnError = new Signal<string>(lifetime);
            OnFrameReceived = new Signal<RpcFrame>(lifetime);
        }

        public ISignal<bool> OnConnected { get; private set; }
        public ISignal<string> OnError { get; private set; }
        public ISignal<RpcFrame> OnFrameReceived { get; private set; }

        private Stream InitializeStream(TcpClient tcpClient) {
            Stream stream = tcpClient.GetStream();
            if (!_secure) {
                return stream;
            }
            try {
                // No client certificate is offered, and the server certificate is accepted only
                // when validation reports no policy errors.
                SslStream innerStream = new SslStream(stream, false, ServerCertificateValidationCallback, ClientCertificateSelectionCallback);
                innerStream.AuthenticateAsClient(_hostname, null, SslProtocols.Ssl3 | SslProtocols.Tls, false);
                stream = innerStream;
            }
            catch (Exception ex) {
                // Wrapping the failure gives the exception the fixed TLS handshake text, and that
                // text is what reaches OnError.
                throw new TransportException(CloseStatusCode.TlsHandshakeFailure, ex);
            }
            return stream;
        }


        private X509Certificate ClientCertificateSelectionCallback(object sender, string targethost, X509CertificateCollection localcertificates, X509Certificate remotecertificate, string[] acceptableissuers) {
            return null;
        }

        private bool ServerCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslpolicyerrors) {
            return sslpolicyerrors == SslPolicyErrors.None;
        }

        public void Connect() {
            // Only the lifetime action clears _channel, so a second Connect on the same instance
            // throws, even after a failed attempt.
            if (_channel != null) {
                Debug.LogError("AsyncTcpTransport: Already connecting");
                throw new Exception("Already connecting");
            }
            // The channel's callbacks run on its reader and writer threads, and the dispatcher
            // moves each signal off those threads.
            _channel = new AsyncStreamRpcChannel(frame => { _dispatcher.Dispatch(() => { OnFrameReceived.Fire(frame); }); }, reason => { _dispatcher.Dispatch(() => { OnError.Fire(reason); }); });
            var thread = new Thread(() => {
                try {
                    // This constructor resolves the host and connects synchronously, which is why
                    // it runs on its own thread.
                    var tcpClient = new TcpClient(_hostname, _port);
                    _lifetime.AddAction(() => { tcpClient.Close(); });
                    // _channel is cleared before CloseAndJoin, so later Send calls drop their
                    // frames instead of queuing into a closed channel.
                    _lifetime.AddAction(() => {
                        var channel = _channel;
                        if (channel != null) {
                            _channel = null;
                            channel.CloseAndJoin();
                        }
                    });
                    var stream = InitializeStream(tcpClient);
                    _lifetime.AddAction(() => { stream.Dispose(); });
                    // Both channel threads share the one stream, and the socket is passed for the
                    // reader's poll.
                    _channel.Start(stream, stream, tcpClient.Client);
                    _dispatcher.Dispatch(() => { OnConnected.Fire(true); });
                }
                catch (Exception ex) {
                    // A failure to connect or to complete the handshake reports only the
                    // exception's message, and OnConnected is not fired.
                    _dispatcher.Dispatch(() => { OnError.Fire(ex.Message); });
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public void Send(RpcFrame message) {
            var channel = _channel;
            if (channel != null)
                channel.Send(message);
        }
    }
}
