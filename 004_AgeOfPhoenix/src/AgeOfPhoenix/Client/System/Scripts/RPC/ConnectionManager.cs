/*
 * Drives the client from a cold start to a loaded game session and reports each step to whichever
 * IWatcher is set. Connect picks a login provider and starts ConnectAsync, a coroutine that checks
 * reachability, opens the RPC connection, registers or logs in through the provider, handles a
 * license change, refreshes and loads game data, loads player state and finally starts SDK
 * services. The provider reports back through the callbacks wired in Connect. The failure,
 * login-failed and redirect paths stop the coroutine and end the per-connection lifetime. Host,
 * redirect host and login token are kept in PlayerPrefs, so they outlive a session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using System.Diagnostics;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Scripts.Facebook;
using AgeOfPhoenix.Client.System.Scripts.GameCenter;
using AgeOfPhoenix.Client.System.Scripts.GooglePlay;
using AgeOfPhoenix.Client.System.Scripts.IAP;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Client.Assets.MRGC;
using MelteLio.StrategyX.Client.Api;
using I2.Loc;
using Debug = UnityEngine.Debug;
using Void = MelteLio.StrategyX.Common.Api.Void;


namespace AgeOfPhoenix.Client.System.Scripts.RPC {
    public class ConnectionManager : MonoBehaviour {

        #region interface
        /// <summary>
        /// Receives progress and outcome notifications from this manager. Every call on it goes
        /// through a helper that skips a null watcher and logs exceptions, so they never escape
        /// into the connection flow.
        /// </summary>
        public interface IWatcher {
            void SetStatus(string status);

            void ConnectionFail(ErrorMessageId reason);

            void ConnectionFinded(bool needReconnect);

            void LoginFailed(LoginResponse response);

            void Redirect();

            void SetProgres(float progress);

            void ConnectionDone();

            void SetPingPongTime(int sevonds);

            /// <summary>
            /// Resolves once the user has answered the license prompt. LicenseAgreementUpdate waits
            /// for this, but the boolean itself is not acted on.
            /// </summary>
            UnityTools.Threading.UnityTask<bool> LicenseAgreementUpdate(LicenseAgreementVersion license);
        }
        #endregion

        /// <summary>
        /// These are localization keys, not display text: each is passed through
        /// ScriptLocalization.Get before it reaches the watcher.
        /// </summary>
        [Group("StatusStrings"), SerializeField] string _ssReachingServer;
        [SerializeField] string _ssLoginIn;
        [SerializeField] string _ssEnterTheCity;
        [SerializeField] string _ssFail;

        /// <summary>
        /// True when the server reports a newer game-data version than the one stored locally. For
        /// example, server 12 against local 11 makes ConnectAsync download data before loading it.
        /// </summary>
        private bool GdIsAbsolete { get { return Game.ServerInfo.GdVersion > Game.ExternalDataLoader.GetGdVersion(); } }

        RpcClient2 _rpcClient;
        public RpcClient2 RpcClient { get { return _rpcClient; } }
        /// <summary>
        /// Scoped to one connection attempt and nested under the manager lifetime.
        /// StopConnectionCoroutine and ConnectAsync terminate it; it is the lifetime handed to
        /// RpcClient2.Connect.
        /// </summary>
        LifetimeDefinition _connectionLifetimeDefinition;
        /// <summary>
        /// Lives from Awake to OnApplicationQuit and bounds the RPC client's event subscriptions.
        /// </summary>
        LifetimeDefinition _connectionManagerLifetimeDefinition;

        Coroutine _connectionCoroutine;
        Coroutine _pingCoroutine;
        /// <summary>
        /// Public so LoginProviderBase can set it. Once true, a later SuggestUpdateClient reply no
        /// longer stops the login.
        /// </summary>
        public bool _updateSuggested = false;

        LoginProviderBase _loginProvider;


        public IWatcher ActiveWatcher { get; set; }

        /// <summary>
        /// On Android this is the device identifier, which is the same on every read. Elsewhere
        /// each read returns a new GUID, so two reads differ.
        /// </summary>
        public string SuggestedUserName {
            get {
                return Application.platform == RuntimePlatform.Android ? SystemInfo.deviceUniqueIdentifier : Guid.NewGuid().ToString();
            }
        }

        static readonly string _loginTokenDefault = "mail token";
        static string _loginToken = _loginTokenDefault;

        /// <summary>
        /// Null when nothing is stored, which makes LoginProviderBase.Register create a new
        /// account. The setter saves PlayerPrefs immediately.
        /// </summary>
        public string LoginToken {
            get {
                return PlayerPrefs.GetString(SettingsHelper.LoginTokenParamKey, null);
            }
            set {
                PlayerPrefs.SetString(SettingsHelper.LoginTokenParamKey, value);
                PlayerPrefs.Save();
            }
        }

        /// <summary>
        /// Reads from the provider, so it is only meaningful after Connect has created one and a
        /// login reply has been processed.
        /// </summary>
        public LicenseAgreementVersion LicenseAgreement { get { return _loginProvider.LicenseAgreementVersion; } }

        /// <summary>
        /// Providers compare the stored token with this value to choose their platform login over
        /// the plain token login.
        /// </summary>
        public string DefaultLoginToken { get { return _loginTokenDefault; } }

        /// <summary>
        /// Setting a new host clears any pending redirect, so the next MakeConnection goes to this
        /// host.
        /// </summary>
        public string ServerHostname {
            get {
                return PlayerPrefs.GetString(SettingsHelper.ServerHostnameParamKey, SettingsHelper.ServerHostname);
            }
            set {
                PlayerPrefs.SetString(SettingsHelper.ServerHostnameParamKey, value);
                RedirectServerHost = null;
            }
        }

        /// <summary>
        /// A one-shot override: Redirect stores it, and MakeConnection reads and clears it before
        /// connecting.
        /// </summary>
        public string RedirectServerHost {
            get {
                return PlayerPrefs.GetString(SettingsHelper.RedirectServerHostParamKey, null);
            }
            set {
                PlayerPrefs.SetString(SettingsHelper.RedirectServerHostParamKey, value);
            }
        }

        /// <summary>
        /// Wires the provider's callbacks back into this manager's handlers before starting the
        /// sequence. Calling it again replaces the provider and restarts the sequence from the
        /// beginning.
        /// </summary>
        public void Connect() {
            _loginProvider = LoginProviderBase.GetLoginProvider();
            _loginProvider.Init(this,
                (LoginResponse l) => LoginFailed(l),
                (ErrorMessageId e) => ConnectionFail(e),
                (bool b) => ConnectionFinded(b),
                (string h) => Redirect(h));

            StartConnectionCoroutine();
        }

        private void StartConnectionCoroutine() {
            // Stopping first keeps a single ConnectAsync running at a time.
            StopConnectionCoroutine();
            _connectionCoroutine = StartCoroutine(ConnectAsync());
        }

        /// <summary>
        /// Restarts the reachability watch, stopping a previous one first.
        /// </summary>
        public void StartPingCoroutine() {
            if (_pingCoroutine != null) {
                StopCoroutine(_pingCoroutine);
            }
            _pingCoroutine = StartCoroutine(PingConnection());
        }

        /// <summary>
        /// Called from every failure path. Besides stopping the coroutine, it terminates the
        /// lifetime given to the RPC client for this attempt.
        /// </summary>
        private void StopConnectionCoroutine() {
            if (_connectionCoroutine != null) {
                StopCoroutine(_connectionCoroutine);
                _connectionCoroutine = null;
            }

            if (_connectionLifetimeDefinition != null) {
                _connectionLifetimeDefinition.Terminate();
                _connectionLifetimeDefinition = null;
            }
        }

        #region Unity Methods
        private void Awake() {
            // A child of the eternal lifetime, so it ends only when OnApplicationQuit terminates
            // it.
            _connectionManagerLifetimeDefinition = Lifetimes.Define(EternalLifetime.Instance, "ConnectionManager");
            Lifetime cmLifetime = _connectionManagerLifetimeDefinition.Lifetime;

            var dispatcher = UnityTools.Threading.UnityDispatcher.Instance;
            _rpcClient = new RpcClient2(cmLifetime, dispatcher);
            // Both subscriptions end with the manager lifetime. A closed connection only stops the
            // attempt, while an error also tells the watcher that the server is unreachable.
            _rpcClient.OnClosed.Subscribe(cmLifetime, ProcessConnectionClosed);
            _rpcClient.OnError.Subscribe(cmLifetime, ProcessConnectionError);
        }

        void OnApplicationQuit() {
            AnalyticsContext.OnApplicationQuit();
            _connectionManagerLifetimeDefinition.Terminate();
        }

        private void ProcessConnectionClosed(bool a) {
            StopConnectionCoroutine();
        }

        private void ProcessConnectionError(string reason) {
            StopConnectionCoroutine();

            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.ConnectionFail(ErrorMessageId.ServerIsUnreachable);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }

        private void ProcessNewPingPongTime() {
            if (ActiveWatcher != null) {
                try {
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
        }

        [Conditional("NO_UNITY_EDITOR")]
        void Update() {
            if (_rpcClient != null) {
                _rpcClient.CheckTimeouts();
            }
        }
        #endregion

        /// <summary>
        /// Waits frame by frame until carrier data or a local network is reachable, then tells the
        /// watcher that a reconnect is needed.
        /// </summary>
        IEnumerator PingConnection() {
            while (!IsNetworkReachable()) {
                yield return null;
            }

            ConnectionFinded(true);
        }

        /// <summary>
        /// Each stage reports a fixed progress value: 0.1 at reachability, 0.2 at login start, 0.5
        /// after register and login, 0.55 after the license step, 0.6 only after a game-data
        /// download, 0.7 after loading data and 0.85 after loading player state. The bare yields
        /// give the watcher a frame to redraw between stages.
        /// </summary>
        IEnumerator ConnectAsync() {
            // Clears a lifetime left over from an earlier attempt before MakeConnection defines a
            // new one.
            if (_connectionLifetimeDefinition != null) {
                _connectionLifetimeDefinition.Terminate();
                _connectionLifetimeDefinition = null;
            }

            SetStatus(ScriptLocalization.Get(_ssReachingServer));
            SetProgress(0.1f);
            yield return CheckNetworkReachability().Wait();

            MakeConnection();

            SetStatus(ScriptLocalization.Get(_ssLoginIn));
            SetProgress(0.2f);
            yield return null;

            // Registers only when no token is stored, then logs in. The outcome arrives through
            // the provider callbacks set in Connect, and a failure stops this coroutine.
            yield return _loginProvider.Register().Wait();
            SetProgress(0.5f);
            yield return null;
            yield return LicenseAgreementUpdate().Wait();


            SetProgress(0.55f);
            yield return null;

            if (GdIsAbsolete) {
                yield return DownloadGameData().Wait();
                SetProgress(0.6f);
                yield return null;
            }

            yield return LoadGameData().Wait();
            SetProgress(0.7f);
            yield return null;

            yield return LoadPlayerState().Wait();
            SetProgress(0.85f);
            
            SetStatus(ScriptLocalization.Get(_ssEnterTheCity));
            yield return null;

            InitSDKServices();
            yield return null;

            ConnectionDone();
        }

        /// <summary>
        /// Runs once the player state is loaded. Android and iOS each add their own platform
        /// service on top of the shared analytics, FB and IAP services.
        /// </summary>
        void InitSDKServices() {
            AnalyticsContext.Init();
            DorneroAnalytics.LogUserInfo();
            FBService.Instance.Init(Game.Lifetime);
            IAPService.Instance.Init();

            if (Application.platform == RuntimePlatform.Android) {
                GooglePlayService.Instance.Init(Game.Lifetime);
            }

            if (Application.platform == RuntimePlatform.IPhonePlayer) {
                GameCenterService.Instance.Init(Game.Lifetime);
            }
            PlayerPrefs.Save();
            // RequestAdvertisingIdentifierAsync returns false where the platform lacks support,
            // and then only the NA event is logged. Otherwise the callback logs the connection
            // with the id, or with an empty string when none came back, and also logs a failure
            // event when an error string is set.
            if (!Application.RequestAdvertisingIdentifierAsync((advertisingId, trackingEnabled, error) => {
                AnalyticsContext.LogServerConnectedEvent(advertisingId ?? string.Empty);

                if (!string.IsNullOrEmpty(error)) {
                    AnalyticsContext.LogEventOnly("Fail_RequestAdvertisingId",
                        new Dictionary<string, object>
                    {
                        {"advertisingId", advertisingId},
                        {"trackingEnabled",trackingEnabled},
                        {"error",error}
                    }
                        , typeof(Assets.System.Scripts.Analytics.JalmeRenAnalyticsStrategy));
                }
            })) {
                AnalyticsContext.LogEventOnly("NA_RequestAdvertisingId", null, typeof(Assets.System.Scripts.Analytics.JalmeRenAnalyticsStrategy));
            }
        }

        IEnumerator WaitFacebookInitialize() {
            if (JalmeRen.WebGL.SocialIdEx.IsFb(JalmeRen.WebGL.IFrameParameters.SocialId)) {
                while (string.IsNullOrEmpty(FBService.Instance.CurrentAccessToken)) {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// Waits one frame before checking. Without reachability it reports NoInternetConnection,
        /// which also stops the connection coroutine.
        /// </summary>
        IEnumerator CheckNetworkReachability() {
            yield return null;
            if (!IsNetworkReachable()) {
                ConnectionFail(ErrorMessageId.NoInternetConnection);
            }
        }

        /// <summary>
        /// Only carrier data and local network count as online; NotReachable returns false.
        /// </summary>
        bool IsNetworkReachable() {
            switch (Application.internetReachability) {
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The connection lifetime is a child of the manager lifetime, so quitting the application
        /// ends it too.
        /// </summary>
        void MakeConnection() {
            _connectionLifetimeDefinition = Lifetimes.Define(_connectionManagerLifetimeDefinition.Lifetime, "Connection");

            // A pending redirect is used once and cleared before connecting, so the attempt after
            // that falls back to ServerHostname.
            if (!StringUtil.IsNullOrEmpty(RedirectServerHost)) {
                string host = RedirectServerHost;
                RedirectServerHost = null;
                _rpcClient.Connect(_connectionLifetimeDefinition.Lifetime, host);
            }
            else {
                _rpcClient.Connect(_connectionLifetimeDefinition.Lifetime, ServerHostname);
            }
        }

        /// <summary>
        /// Prompts only when the current license differs from the last one the user approved. With
        /// no watcher set, the step is skipped.
        /// </summary>
        IEnumerator LicenseAgreementUpdate() {
            if (LicenseAgreement.Current != LicenseAgreement.LastApprovedByUser) {
                if (ActiveWatcher == null) {
                    yield break;
                }

                BoolAck result = null;
                // The answer is wrapped in a BoolAck only to give the loop a non-null marker. The
                // loop then yields frame by frame until the marker appears.
                ActiveWatcher.LicenseAgreementUpdate(LicenseAgreement)
                        .Then(response => result = new BoolAck(response))
                        .Wait();

                while (result == null) {
                    yield return null;
                }
            }
        }

        IEnumerator DownloadGameData() {
            // WebGL builds, or a server that gives no data URL, fetch game data over RPC. Other
            // builds download it from the URL.
            if (Application.platform == RuntimePlatform.WebGLPlayer || string.IsNullOrEmpty(Game.ServerInfo.GdUrl)) {
                yield return Game.Rpc.GetCurrentGD(Void.Instance)
                    .Then(data=> {
                        try {
                            Game.ExternalDataLoader.SaveGD(data.Bytes);
                        } catch (Exception e) {
                            // A save failure reports the server as unreachable, which stops the
                            // connection attempt.
                            Debug.LogError(ScriptLocalization.Error + ", " + e.Message);
                            ConnectionFail(ErrorMessageId.ServerIsUnreachable);
                        }
                    }).Wait();
            } else {
                WWW www = new WWW(Game.ServerInfo.GdUrl);
                yield return www;

                // A failed download saves nothing and ends the connection attempt.
                if (string.IsNullOrEmpty(www.error)) {
                    Game.ExternalDataLoader.SaveGD(www.bytes);
                } else {
                    Debug.LogError(www.error);
                    www.Dispose();
                    ConnectionFail(ErrorMessageId.ServerIsUnreachable);
                    yield break;
                }

                www.Dispose();
            }
        }

        /// <summary>
        /// Loads synchronously and returns an already-resolved task, so ConnectAsync can wait on it
        /// like the other steps. A load exception reports failure but still returns the resolved
        /// task.
        /// </summary>
        UnityTools.Threading.IUnityTask LoadGameData() {
            try {
                Game.LoadGameData(Game.ExternalDataLoader);
            } catch (Exception e) {
                Debug.LogException(e);
                ConnectionFail(ErrorMessageId.ServerIsUnreachable);
            }
            return new UnityTools.Threading.UnityTaskWebGL()
                .Resolve();
        }

        UnityTools.Threading.IUnityTask LoadPlayerState() {
            long startTicks = DateTime.Now.Ticks;
            return Game.Rpc.GetFullState(Void.Instance)
                .Then(state => {
                    // Estimates the server clock at arrival by adding half the measured round
                    // trip. A request sent at 1,000 ticks and answered at 1,600 gives ServerTime +
                    // 300.
                    Game.Internal.TimeSource = new TimeSource(state.ServerTime + (DateTime.Now.Ticks - startTicks) / 2);
                    try {
                        Game.State.Load(state);
                    } catch (Exception e) {
                        Debug.LogException(e);
                        ConnectionFail(ErrorMessageId.ServerIsUnreachable);
                    }
                }, ex => {
                    Debug.LogException(ex);
                    ConnectionFail(ErrorMessageId.ServerIsUnreachable);
                });
        }

        #region Call Watcher
        /// <summary>
        /// Every helper in this region drops the call when no watcher is set, and logs a watcher
        /// exception instead of rethrowing it.
        /// </summary>
        void SetStatus(string status) {
            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.SetStatus(status);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// LoginFailed, ConnectionFail and Redirect stop the attempt before notifying. SetStatus,
        /// SetProgress, ConnectionFinded and ConnectionDone leave the coroutine running.
        /// </summary>
        private void LoginFailed(LoginResponse response) {
            StopConnectionCoroutine();
            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.LoginFailed(response);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }

        void ConnectionFail(ErrorMessageId reason) {
            StopConnectionCoroutine();
            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.ConnectionFail(reason);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }

        private void ConnectionFinded(bool needReconnect) {
            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.ConnectionFinded(needReconnect);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// The host is stored before stopping, so the next Connect reaches it through
        /// MakeConnection.
        /// </summary>
        private void Redirect(string host) {
            RedirectServerHost = host;
            StopConnectionCoroutine();
            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.Redirect();
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }

        void SetProgress(float progress) {
            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.SetProgres(progress);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }

        void ConnectionDone() {
            if (ActiveWatcher == null) {
                return;
            }

            try {
                ActiveWatcher.ConnectionDone();
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }
        #endregion
    }
}
