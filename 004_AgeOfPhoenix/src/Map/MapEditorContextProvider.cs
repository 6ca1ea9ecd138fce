/*
 * Supplies the game context for the map editor. The constructor registers services by type with
 * Map, and most properties look them up with Get, so each property returns the instance registered
 * under its type. Settings that a live game would supply are fixed constants here, and there is no
 * game data storage. The prefab and resource path providers come from one async resource provider
 * built over a bundle manager. ControllersFactory builds the editor's view controller list.
 */
using Map.Providers;
using Map.Utils;
using Map.View;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using UnityTools.Threading;
using Utils;
using Utils.AsyncImage;
using Utils.Storage;

namespace Map
{
    public class MapEditorContextProvider : GameContextProvider
    {
        private IPrefabProvider _prefabProvider;
		private IResourcePathProvider _resourcePathProvider;

        public MapEditorContextProvider(IDispatcher dispatcher, MapSize size)
        {
            // Registration order matters: the dispatcher and coroutine provider are mapped before
            // the services below that resolve them with Get.
            Map(new GameObject("UnityDispatcher").AddComponent<UnityDispatcher>());
            Map(new MapEditorRpc(dispatcher));
            Map(new CoroutineProvider(new GameObject("CoroutineProvider").AddComponent<EmptyMonoBehaviour>()));
            Map(new MapDecorProvider(Get<UnityDispatcher>(), Get<CoroutineProvider>()));
            Map(new MapPopupEditorProvider());
            // Seeded with the current local time in ticks.
            Map(new TimeSource(System.DateTime.Now.Ticks));
            // The new object's transform is registered by type, and MapRoot resolves it through
            // Get<Transform>.
            Map(new GameObject("MapRoot").transform);
            // Storage is rooted in the persistent data path and tied to the eternal lifetime.
            Map(new    StorageManager(Application.persistentDataPath, EternalLifetime.Instance, Get<UnityDispatcher>(), UnityEngine.Debug.logger));
            Map(new GameStateProvider());
            Map(new MapBackgroundProvider());
            Map(new AgeOfPhoenix.Client.Assets.System.Core.Timers.TimerManager(EternalLifetime.Instance));
            Map(new LocalizationProvider());
            Map(new GameSettingsProvider());
            Map(new MapLockCellProvider(this));
            // Registered under its own type so that the MapSize property returns the size passed
            // to the constructor.
            Map(size);
            Map(new GameGUIProvider());
            Map(new ResourceManager(Get<CoroutineProvider>()));
            Map(new GameConnectionProvider());
            // Neither object is registered with Map; they are reached only through the two fields
            // set below.
            var bundleProvider = new AsyncBundles.AsyncBundleManager(EternalLifetime.Instance, Get<CoroutineProvider>());
            var gameLocalResourceProvider = new GameAsyncResourcesProvider(EternalLifetime.Instance, bundleProvider, Get<CoroutineProvider>(), dispatcher);

            _prefabProvider = gameLocalResourceProvider;
			_resourcePathProvider = gameLocalResourceProvider.PathProvider;
        }

        public override ActionServiceClient Rpc => Get<MapEditorRpc>();
        public override ILogger Logger => UnityEngine.Debug.logger;
        /// <summary>
        /// An eternal lifetime never ends on its own, so anything derived from it ends only when
        /// terminated directly.
        /// </summary>
        public override Lifetime Lifetime => EternalLifetime.Instance;
        public override MapSize MapSize => Get<MapSize>();
        public override string MapPrefabPath { get { return "Prefabs/Map"; } }
        public override float MapCellSize { get { return MapConstants.MapCellSize; } }
        public override IDispatcher Dispatcher => Get<UnityDispatcher>();
        public override ICoroutineProvider CoroutineProvider => Get<CoroutineProvider>();
        public override int MoveRequestDelay { get { return 1000; } }
        public override Transform MapRoot => Get<Transform>();
        public override MapSize MapSubscribeArea { get { return new MapSize(30, 20); } }
        public override string MapUIPrefabPath { get { return "Prefabs/MapUI"; } }
        public override StorageManager StorageManager => Get<StorageManager>();
        public override GameStateProvider StateProvider => Get<GameStateProvider>();
        public override MapBackgroundProvider BackgroundProvider => Get<MapBackgroundProvider>();
        public override MapDecorProvider DecorProvider => Get<MapDecorProvider>();
        public override float SelectCellDuration => 0.2f;
        /// <summary>
        /// Returns the editor popup provider, which was registered under its concrete type.
        /// </summary>
        public override MapPopupProvider PopupProvider => Get<MapPopupEditorProvider>();
        public override TimeSource TimeSource => Get<TimeSource>();
        public override bool NeedLoadUI { get { return false; } }
        public override global::AgeOfPhoenix.Client.Assets.System.Core.Timers.TimerManager Timers => Get<AgeOfPhoenix.Client.Assets.System.Core.Timers.TimerManager>();
        public override LocalizationProvider LocalizationProvider => Get<LocalizationProvider>();
        public override float CitadelFireLifetimeSeconds { get { return 30; } }
        public override ResourceManager ResourceManager => Get<ResourceManager>();
        public override IPrefabProvider PrefabProvider => _prefabProvider;
        public override IResourcePathProvider ResourcePathProvider => _resourcePathProvider;
        public override GameSettingsProvider SettingsProvider => Get<GameSettingsProvider>();
        public override MapLockCellProvider LockCellProvider => Get<MapLockCellProvider>();
        public override GameGUIProvider GuiProvider => Get<GameGUIProvider>();
        public override bool MapEditor => true;
        public override GameConnectionProvider ConnectionProvider => Get<GameConnectionProvider>();
        public override bool GameIsPreloading => false;
        /// <summary>
        /// The editor has no game data storage, so this returns null.
        /// </summary>
        public override IGameDataStorage GD => null;
        /// <summary>
        /// Stored in PlayerPrefs so it persists across sessions; it reads as 10 until a value is
        /// saved.
        /// </summary>
        public override int RayCountPerUnit
        {
            get { return PlayerPrefs.GetInt("RCPU", 10); }
            set { PlayerPrefs.SetInt("RCPU", value); }
        }
        public override bool ShowDebugAreaLines => false;
        /// <summary>
        /// Each read creates a new array of new controllers in the order listed.
        /// </summary>
        public override MapViewController[] ControllersFactory => new MapViewController[] {
                new global::Map.View.Controllers.MapViewLookController(),
                new global::Map.View.Controllers.MapGridLockCellsController(),
                new global::Map.View.Controllers.MapViewGridDecorController(),
                new global::Map.View.Controllers.MapViewCellController(),
                new global::Map.MapEditor.ViewControllers.MapViewControlController(),
                new global::Map.MapEditor.ViewControllers.MapViewRandomFillController(),
                new global::Map.View.MapViewRequestController(),
                new global::Map.MapEditor.ViewControllers.MapViewCellLockController(),
                new global::Map.MapEditor.ViewControllers.MapViewBackgroundCellController(),
                new global::Map.View.Controllers.MapViewSkyController(),
                new global::Map.MapEditor.ViewControllers.MapViewFilledDecorCellsController(),
                new global::Map.View.Controllers.MapViewSnowController(),
                new global::Map.View.Controllers.MapViewRaysController(), new global::Map.View.Controllers.MapViewWindController(),
                new global::Map.View.Controllers.MapViewTornadoController(),
                new global::Map.MapEditor.ViewControllers.MapViewCollectCellsByTextureMaskController(),
                new global::Map.MapEditor.ViewControllers.MapViewTextureMaskActionController(),
                new global::Map.View.MapViewTestController(),
            };
    }
}
