/*
 * Acts as a static hub for the client session: one scene object builds the session-independent
 * services in Awake and exposes them, along with the per-session ones, through static properties.
 * Per-session objects (player state, timers, tutorial, the update signal, storage) hang off a
 * lifetime defined in Init. RestartGame ends that lifetime through CleanUp, reloads the login
 * scene and calls Init again to build a fresh set. Update drives the action timeline and the
 * update signal each frame. OnApplicationPause decides whether a long background pause forces a
 * restart, and callers can suppress that by holding a do-not-reload cookie.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AgeOfPhoenix.Client.Assets.Map;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using AgeOfPhoenix.Client.Assets.System.Core.ResourceSystem;
using AgeOfPhoenix.Client.Assets.System.Core.Settings;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.Tutorial;
using AgeOfPhoenix.Client.Assets.System.Scripts.Core.ResourceSystem;
using AgeOfPhoenix.Client.System.Scripts.Components;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using AgeOfPhoenix.Client.System.Audio;
using AsyncBundles;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.RequirementsSystem;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Serializer;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityTools.Threading;
using Utils;
using Utils.Storage;
using Utils.Tools;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class Game : MonoBehaviour
    {
        /// <summary>
        /// Seconds of background time after which a resume triggers RestartGame, unless a cookie is
        /// held.
        /// </summary>
        private const int defaultMaxPauseTimeSeconds = 180;
        public static bool IsDebug
        {
            get { return false; }
        }

        [DefaultValue(HudKind.Mobile)]
        public static HudKind DebugHudKind { get; set; }

        public static bool IsPCVersion { get; set; }

        /// <summary>
        /// True from RestartGame until the login scene finishes loading; pause handling is skipped
        /// during that time.
        /// </summary>
        [DefaultValue(false)]
        public static bool IsPreloading { get; private set; }

        private int _maxPauseTime = defaultMaxPauseTimeSeconds;
        /// <summary>
        /// Raised with the pause flag on every pause and every resume, before any restart decision
        /// is made.
        /// </summary>
        public static event Action<bool> OnApplicationPauseEvent;

        /// <summary>
        /// Set when the app pauses and compared on resume to measure the time spent in background.
        /// </summary>
        private DateTime _pauseTime;
        /// <summary>
        /// Makes the first resume after Awake a no-op; see OnApplicationPause.
        /// </summary>
        private bool _isFirstLoad;
        /// <summary>
        /// Number of live cookies from DoNotReloadOnAppPauseCookie; any non-zero count blocks the
        /// time-based restart.
        /// </summary>
        private int _doNotReloadCookie;

        /// <summary>
        /// The single scene instance, set in Awake; Run and the Root property depend on Awake
        /// having run.
        /// </summary>
        private static Game _ref;
        private static bool _initDone;
        /// <summary>
        /// Parent of every per-session object; Init replaces it on each restart.
        /// </summary>
        private static LifetimeDefinition _lifetimeDefinition;
        private static NetLogs _netLogs;
        private static ConnectionManager _connectionManager;
        private static StateManager _manager;
        private static ServerInfo _serverInfo = new ServerInfo();
        private static GameDataStorage _data;
        private static PlayerState _state;
        private static StorageManager _storageManager;
        private static TimerManager _timers;
        private static TimeSource _timeSource;
        private static RequirementsManager _requirementsManager;
        private static SettingsManager _settingsManager;

        private static UIRoot _ui;
        private static CityRoot _cityRoot;
        private static LoginRoot _loginRoot;
        private static TutorialManager _tutorialManager;

        private static AudioManager _audioManager;

        private static MapRoot _mapRoot;

        private static KingdomsMapRoot _kingdomsMapRoot;

        private static IDispatcher _dispatcher;
        private static ICoroutineProvider _coroutineProvider;
        private static ResourceManager _resourceManager;

        private static bool _onPause;

        private static Signal _onUpdate;
        private static AsyncBundleManager _asyncBundleManager;
        private static GameAsyncResourcesProvider _resourceProvider;
        private static HudController _hudController;

        public static NetLogs NetLogs
        {
            get
            {
                // Created on first access, so it can be used before Awake.
                return _netLogs ?? (_netLogs = new NetLogs(1000));
            }
        }

        public static bool InitDone
        {
            get
            {
                return _initDone;
            }
        }

        /// <summary>
        /// Created in Awake and advanced every frame by Update.
        /// </summary>
        public static ActionTimeline Timeline { get; private set; }
        public static Lifetime Lifetime
        {
            get
            {
                // Reads the current session lifetime, so after RestartGame it returns the new
                // session's lifetime.
                return _lifetimeDefinition.Lifetime;
            }
        }

        public static ConnectionManager ConnectionManager
        {
            get
            {
                return _connectionManager;
            }
        }

        public static RpcClient2 Rpc
        {
            get
            {
                // Null until the connection manager is found in Awake.
                return _connectionManager == null ? null : _connectionManager.RpcClient;
            }
        }

        public static ServerInfo ServerInfo
        {
            get
            {
                return _serverInfo;
            }
        }

        public static PlayerState State
        {
            get
            {
                return _state;
            }
        }

        public static GameDataStorage Data
        {
            get { return _data; }
        }

        public static TimerManager Timers
        {
            get { return _timers; }
        }

        public static TimeSource TimeSource
        {
            get { return _timeSource; }
        }

        public static RequirementsManager RequirementsManager
        {
            get { return _requirementsManager; }
        }

        public static SettingsManager Settings
        {
            get { return _settingsManager; }
        }

        public static StateManager Manager
        {
            get { return _manager; }
        }

        public static LoginRoot LoginRoot
        {
            get { return _loginRoot; }
        }

        public static CityRoot CityRoot
        {
            get
            {
                return _cityRoot;
            }
        }

        public static UIRoot UI
        {
            get { return _ui; }
        }


        public static IClientExternalDataLoader ExternalDataLoader { get; private set; }

        public static GameState PreferredFirstState { get; set; }


        public static AudioManager Audio
        {
            get { return _audioManager; }
        }

        public static Game Root
        {
            get { return _ref; }
        }

        public static MapRoot MapRoot
        {
            // Created on first access if no root has been installed through Internal.Map.
            get { return _mapRoot ?? (_mapRoot = RootBase.CreateRoot<MapRoot>("MapRoot")); }
        }

        public static KingdomsMapRoot KingdomsMapRoot
        {
            // Created on first access if no root has been installed through Internal.Kingdoms.
            get { return _kingdomsMapRoot ?? (_kingdomsMapRoot = RootBase.CreateRoot<KingdomsMapRoot>("KingdomsMapRoot")); }
        }

        public AsyncBundleManager AsyncBundleManager
        {
            get { return _asyncBundleManager; }
        }

        public static TutorialManager TutorialManager
        {
            get { return _tutorialManager; }
        }

        public static IDispatcher Dispatcher
        {
            get { return _dispatcher; }
        }

        public static ICoroutineProvider CoroutineProvider
        {
            get { return _coroutineProvider; }
        }

        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        public ErrorMessageId LastError { get; set; }

        public static bool OnPause
        {
            get { return _onPause; }
        }

        public static bool ShouldRestartGameAfterPause { get; set; }

        public static GameAsyncResourcesProvider ResourceProvider
        {
            get { return _resourceProvider; }
        }

        public static HudController HudController
        {
            get { return _hudController; }
        }

        /// <summary>
        /// Created on first use and bound to the lifetime current at that moment, which is held as
        /// a static. Init drops the cached instance, so a fresh one is made for each new lifetime.
        /// </summary>
        public static StorageManager Storage
        {
            get
            {
                return _storageManager ??
                       (_storageManager = new StorageManager(Application.persistentDataPath, _lifetimeDefinition.Lifetime, UnityDispatcher.Instance, Debug.logger));
            }
        }

        /// <summary>
        /// Priority order: a non-null login root wins even if it is inactive, while the others must
        /// be active in the hierarchy. Reading MapRoot and KingdomsMapRoot here goes through their
        /// lazy getters, so this check creates either root when it is missing.
        /// </summary>
        public static RootBase CurrentRoot
        {
            get
            {
                if (LoginRoot != null)
                    return LoginRoot;
                if (CityRoot != null && CityRoot.gameObject.activeInHierarchy)
                    return CityRoot;
                if (MapRoot != null && MapRoot.gameObject.activeInHierarchy)
                    return MapRoot;
                if (KingdomsMapRoot != null && KingdomsMapRoot.gameObject.activeInHierarchy)
                    return KingdomsMapRoot;
                return null;
            }
        }

        public static string InternalPlayerId
        {
            get
            {
                // Falls back to a fixed string when PlayerPrefs holds no stored user id.
                var ret = "NRY";
                if (PlayerPrefs.HasKey(SettingsHelper.UserIdParamKey))
                    ret = PlayerPrefs.GetString(SettingsHelper.UserIdParamKey);
                return ret;
            }
        }

        /// <summary>
        /// Runs the routine on the scene instance; Awake must have set _ref first.
        /// </summary>
        public static Coroutine Run(IEnumerator routine)
        {
            return _ref.StartCoroutine(routine);
        }

        /// <summary>
        /// A failure while building the storage is logged, and _data keeps its previous value.
        /// </summary>
        public static void LoadGameData(IClientExternalDataLoader data)
        {
            try
            {
                _data = new GameDataStorage(data);
            }
            catch (Exception e)
            {
                Debug.LogError(e.Message + e.StackTrace);
            }
        }

        public static void InitServetInfo(ServerVersion version)
        {
            _serverInfo.Init(version);
        }

        public static void SetInitDone()
        {
            _initDone = true;
        }

        /// <summary>
        /// Write-only setters let code elsewhere in the assembly install roots and services into
        /// the static fields without exposing public setters.
        /// </summary>
        internal static class Internal
        {
            public static TimeSource TimeSource
            {
                set { _timeSource = value; }
            }

            public static RequirementsManager RequirementsManager
            {
                set { _requirementsManager = value; }
            }

            public static UIRoot UI
            {
                set { _ui = value; }
            }

            public static LoginRoot LoginState
            {
                set { _loginRoot = value; }
            }

            public static CityRoot City
            {
                set { _cityRoot = value; }
            }

            public static MapRoot Map
            {
                set { _mapRoot = value; }
            }

            public static KingdomsMapRoot Kingdoms
            {
                set { _kingdomsMapRoot = value; }
            }

            public static HudController Hud
            {
                set { _hudController = value; }
            }
        }

        #region Mono

        /// <summary>
        /// Order matters: the dispatcher, coroutine provider and _ref exist before the bundle and
        /// resource managers that take them, and Init runs before anything needs the session
        /// lifetime.
        /// </summary>
        void Awake()
        {
            SetAppVersion();
            SetStartupLanguage();
            Application.runInBackground = true;
            Application.backgroundLoadingPriority = ThreadPriority.Low;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = 30;
            // The dispatcher lives on its own object, kept across scene loads, so the scene switch
            // in RestartGame does not remove it.
            var obj = new GameObject("UnityDispatcher");
            _dispatcher = obj.AddComponent<UnityDispatcher>();
            DontDestroyOnLoad(obj);
            _coroutineProvider = new CoroutineProvider(this);
            _ref = this;

            // Covers the resume event that can arrive right after startup; see OnApplicationPause.
            _isFirstLoad = true;
            _manager = GetComponentInChildren<StateManager>();
            // These services use EternalLifetime, so they survive restarts, unlike the session
            // objects built in Init.
            _asyncBundleManager = new AsyncBundleManager(EternalLifetime.Instance, CoroutineProvider);
            _resourceManager = new ResourceManager(CoroutineProvider);
            _resourceProvider = new GameAsyncResourcesProvider(EternalLifetime.Instance, _asyncBundleManager, CoroutineProvider, Dispatcher);
            Init();
            InitFbWebGL();
            Timeline = new ActionTimeline(20);
            OurSerializer.Model = new UnitySerializer();
            ExternalDataLoader = new ClientInternalDataLoader();
            _settingsManager = new SettingsManager(EternalLifetime.Instance);
            _audioManager = GetComponentInChildren<AudioManager>();
            _connectionManager = GetComponentInChildren<ConnectionManager>();
        }

        void SetStartupLanguage()
        {
        }

        void SetAppVersion()
        {
            IsPCVersion = false;
        }

        void InitFbWebGL()
        {
        }

        /// <summary>
        /// Each frame, advance the timeline and then notify every listener subscribed through
        /// SubscribeOnUpdate.
        /// </summary>
        void Update()
        {
            Timeline.Update();
            _onUpdate.Fire();
        }

        /// <summary>
        /// Defines a fresh session lifetime and rebuilds the objects tied to it. Clearing
        /// _storageManager makes the Storage getter bind a new instance to this lifetime on its
        /// next use.
        /// </summary>
        void Init()
        {
            _lifetimeDefinition = Lifetimes.Define(EternalLifetime.Instance, "Game");
            _storageManager = null;
            _onUpdate = new Signal(_lifetimeDefinition.Lifetime);
            _state = new PlayerState(_lifetimeDefinition.Lifetime);
            _timers = new TimerManager(_lifetimeDefinition.Lifetime);
            _tutorialManager = new TutorialManager(_lifetimeDefinition.Lifetime);
            PluginMsgHandler.getInst().Reset();
        }

        /// <summary>
        /// Waits one frame before switching the state manager to its first state.
        /// </summary>
        IEnumerator PreloadScenesAndEnterTheCity()
        {
            yield return null;

            Manager.SwitchToFirstState();
        }

        /// <summary>
        /// Ends the session: deactivates the current root, then terminates the lifetime so its
        /// subscribers are torn down, then frees memory and unused assets.
        /// </summary>
        void CleanUp()
        {
            Timeline.Clear();

            var root = CurrentRoot;
            if (root != null)
            {
                root.Deactivate();
            }

            // Terminating ends the objects and subscriptions bound to the session lifetime,
            // including the update signal created in Init.
            _lifetimeDefinition.Terminate();
            _resourceManager.Dispose();

            if (_tutorialManager != null)
            {
                _tutorialManager.Clear();
                // Nulled here; Init creates a new tutorial manager for the next session.
                _tutorialManager = null;
            }

            _audioManager.StopMusic();

            // A full collection followed by an asset unload frees what the terminated session
            // held.
            global::System.GC.Collect();
            Resources.UnloadUnusedAssets();
        }

        private static void OnLoginSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            // One-shot handler: it unsubscribes itself and ends the preloading phase.
            SceneManager.sceneLoaded -= OnLoginSceneLoaded;
            IsPreloading = false;
        }

        public void OnApplicationPause(bool pause)
        {
            Debug.Log(string.Format("OnApplicationPause: pause = {0}, time = {1}, cookie = {2}, ShouldRestartGameAfterPause = {3}", pause, (DateTime.Now - _pauseTime).TotalSeconds, _doNotReloadCookie,ShouldRestartGameAfterPause));
            _onPause = pause;

            if (OnApplicationPauseEvent != null)
            {
                OnApplicationPauseEvent(pause);
            }

            if (pause)
            {

                // Each pause resets the forced-restart flag, records the time and flushes
                // PlayerPrefs to disk.
                ShouldRestartGameAfterPause = false;
                _pauseTime = DateTime.Now;
                PlayerPrefs.Save();
                if (IsPreloading || _lifetimeDefinition == null || _lifetimeDefinition.IsTerminated)
                {
                    return;
                }
            }
            else
            {
                // _pauseTime is unset before the first pause, so measuring the first resume
                // against it would give a huge span and restart at once; that resume is skipped
                // instead.
                if (_isFirstLoad)
                {
                    _isFirstLoad = false;
                    return;
                }

                // No restart while a restart is already loading or when no live session exists.
                if (IsPreloading || _lifetimeDefinition == null || _lifetimeDefinition.IsTerminated)
                {
                    return;
                }

                var timeSpan = DateTime.Now - _pauseTime;
                // Example: resuming 200 s after the pause with no cookie held gives 200 > 180 and
                // a restart. With one cookie held, only ShouldRestartGameAfterPause can force it.
                if (ShouldRestartGameAfterPause || (timeSpan.TotalSeconds > _maxPauseTime && _doNotReloadCookie == 0))
                {
                    // Pending dispatcher actions from the old session are dropped before the
                    // restart; the cast holds because Awake created the dispatcher as a
                    // UnityDispatcher.
                    LastError = 0;
                    ((UnityDispatcher)Dispatcher).ClearActionQueue();
                    RestartGame();
                }
            }
        }

        public void BeginGame()
        {
            Audio.Play(AudioId.WarTheme);
        }

        /// <summary>
        /// Sequence: mark preloading, tear down the live session, hook the one-shot scene handler,
        /// load the login scene, then define a new session with Init. CleanUp is skipped when the
        /// lifetime is already terminated, for example after OnApplicationQuit.
        /// </summary>
        public void RestartGame()
        {
            IsPreloading = true;
            if (!_lifetimeDefinition.IsTerminated)
            {
                CleanUp();
            }

            SceneManager.sceneLoaded += OnLoginSceneLoaded;
            SceneManager.LoadScene("Scene_Login");
            Init();
        }

        /// <summary>
        /// Callers hold the returned object to block the time-based restart, and disposing it
        /// releases the hold. Because cookies are counted, several holders can overlap.
        /// </summary>
        public IDisposable DoNotReloadOnAppPauseCookie()
        {
            _doNotReloadCookie++;
            return new DNROPCookie(this);
        }

        class DNROPCookie :IDisposable
        {
            private readonly Game _game;
            private bool _disposed;

            public DNROPCookie(Game game)
            {
                _game = game;
            }

            /// <summary>
            /// Guarded so that a second Dispose does not decrement the count again.
            /// </summary>
            public void Dispose()
            {
                if (!_disposed)
                {
                    _game._doNotReloadCookie--;
                    _disposed = true;
                }
            }
        }

        public void SubscribeOnUpdate(Lifetime lifetime, Action listener)
        {
            _onUpdate.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Stops the coroutine when the intersection of the current session lifetime and the
        /// caller's lifetime ends, so the coroutine cannot outlive either one. The session lifetime
        /// used is the one current at the time of the call.
        /// </summary>
        public void StartCoroutine(Lifetime lifetime, IEnumerator enumerator)
        {
            var coroutine = StartCoroutine(enumerator);
            if (coroutine != null)
            {
                var new_lifetime =
                    Lifetimes.CreateIntersection(Lifetime, lifetime).Lifetime;
                new_lifetime.AddAction(() => { StopCoroutine(coroutine); });
            }
        }

        /// <summary>
        /// Terminates the session lifetime on quit unless a cleanup has already done so.
        /// </summary>
        void OnApplicationQuit()
        {
            if (!_lifetimeDefinition.IsTerminated)
            {
                _lifetimeDefinition.Terminate();
            }
        }
        #endregion
    }
}
