/*
 * Concrete GameContextProvider for the client map. The constructor registers a fixed set of
 * sub-providers through Map. The overridden properties then do one of three things: forward to the
 * shared System.Core.Game objects, return fixed settings, or fetch a registered sub-provider back
 * with Get<T>. Each Get<T> property names the same concrete type that the constructor passed to
 * Map, so renaming or swapping a provider class means changing both places. The map layer reads
 * everything it needs through these properties rather than reaching into Game itself.
 */
using Map;
using Map.Providers;
using Map.Utils;
using MelteLio.StrategyX.Common.GD;
using UnityEngine;
using Utils;
using Utils.AsyncImage;

namespace AgeOfPhoenix.Client.Assets.Map
{
    public class StrategyXContextProvider : GameContextProvider
    {
        private IPrefabProvider _prefabProvider;
        
        private IResourcePathProvider _resourcePathProvider;

        public StrategyXContextProvider()
        {
            // The decor provider is handed the same dispatcher and coroutine provider that the
            // Dispatcher and CoroutineProvider properties return, so both paths run work on the
            // same objects.
            Map(new MapDecorProvider(System.Core.Game.Dispatcher, System.Core.Game.CoroutineProvider));
            Map(new StrategyXPopupProvider());
            Map(new StrategyXGameStateProvider());
            Map(new MapBackgroundProvider());
            Map(new StrategyXLocalizationProvider());
            Map(new StrategyXGameSettingsProvider());
            // The lock-cell provider receives this context while the constructor is still running.
            // The GUI and connection providers are registered after it, so they are not yet mapped
            // at this point.
            Map(new MapLockCellProvider(this));
            Map(new StrategyXGUIProvider());
            Map(new StrategyXConnectionProvider());
        }

        public override MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime Lifetime { get { return System.Core.Game.Lifetime; } }
        public override MelteLio.StrategyX.Common.Api.ActionServiceClient Rpc { get { return System.Core.Game.Rpc; } }
        /// <summary>
        /// A new MapSize is built from the game-data constants on every read.
        /// </summary>
        public override MapSize MapSize { get { return new MapSize(GDConsts.KingdomMapWidth, GDConsts.KingdomMapHeight); } }
        public override global::UnityTools.Threading.IDispatcher Dispatcher { get { return System.Core.Game.Dispatcher; } }
        public override ICoroutineProvider CoroutineProvider { get { return System.Core.Game.CoroutineProvider; } }
        /// <summary>
        /// The transform is fetched from Game.MapRoot on every read rather than cached, so it
        /// follows whatever object Game currently holds.
        /// </summary>
        public override Transform MapRoot { get { return System.Core.Game.MapRoot.transform; } }
        /// <summary>
        /// Logging goes through Unity's default Debug logger.
        /// </summary>
        public override ILogger Logger { get { return Debug.logger; } }
        public override string MapPrefabPath { get { return "Prefabs/Map"; } }
        public override float MapCellSize { get { return MapConstants.MapCellSize; } }
        public override int MoveRequestDelay { get { return 1000; } }
        /// <summary>
        /// A new 60 by 40 MapSize is returned on every read.
        /// </summary>
        public override MapSize MapSubscribeArea { get { return new MapSize(60, 40); } }
        public override string MapUIPrefabPath { get { return "Prefabs/MapUI"; } }
        public override Utils.Storage.StorageManager StorageManager { get { return System.Core.Game.Storage; } }
        public override GameStateProvider StateProvider { get { return Get<StrategyXGameStateProvider>(); } }
        public override MapBackgroundProvider BackgroundProvider { get { return Get<MapBackgroundProvider>(); } }
        public override MapDecorProvider DecorProvider { get { return Get<MapDecorProvider>(); } }
        public override float SelectCellDuration { get { return 0.2f; } }
        public override MapPopupProvider PopupProvider { get { return Get<StrategyXPopupProvider>(); } }
        public override MelteLio.StrategyX.Common.ResourceSystem.TimeSource TimeSource { get { return System.Core.Game.TimeSource; } }
        public override bool NeedLoadUI { get { return true; } }
        public override System.Core.Timers.TimerManager Timers { get { return System.Core.Game.Timers; } }
        public override LocalizationProvider LocalizationProvider { get { return Get<StrategyXLocalizationProvider>(); } }
        /// <summary>
        /// By its name this is in seconds, and 1800 seconds is 30 minutes.
        /// </summary>
        public override float CitadelFireLifetimeSeconds { get { return 1800.0f; } }
        public override ResourceManager ResourceManager { get { return System.Core.Game.ResourceManager; } }
        /// <summary>
        /// PrefabProvider and ResourcePathProvider both come from the same Game.ResourceProvider
        /// instance; this one returns that instance itself.
        /// </summary>
        public override IPrefabProvider PrefabProvider { get { return System.Core.Game.ResourceProvider; } }
        public override IResourcePathProvider ResourcePathProvider { get { return System.Core.Game.ResourceProvider.PathProvider; } }
        public override GameSettingsProvider SettingsProvider { get { return Get<StrategyXGameSettingsProvider>(); } }
        public override MapLockCellProvider LockCellProvider { get { return Get<MapLockCellProvider>(); } }
        public override GameGUIProvider GuiProvider { get { return Get<StrategyXGUIProvider>(); } }
        public override bool MapEditor { get { return false; } }
        public override GameConnectionProvider ConnectionProvider { get { return Get<StrategyXConnectionProvider>(); } }
        public override bool GameIsPreloading { get { return System.Core.Game.IsPreloading; } }
        public override MelteLio.StrategyX.Common.GD.IGameDataStorage GD { get { return System.Core.Game.Data; } }
        /// <summary>
        /// The setter discards the assigned value, so reads always give 6 whatever was written.
        /// </summary>
        public override int RayCountPerUnit
        {
            get { return 6; }
            set { }
        }

        public override bool ShowDebugAreaLines { get { return false; } }

        /// <summary>
        /// Every read builds a new array of new controller instances, so two reads give two
        /// independent sets. The entries appear in the order written here, and the list ends with
        /// the test controller.
        /// </summary>
        public override global::Map.View.MapViewController[] ControllersFactory
        {
            get
            {
                return new global::Map.View.MapViewController[]
                {
                    new global::Map.View.Controllers.MapViewLookController(),
                    new global::Map.View.Controllers.MapGridLockCellsController(),
                    new global::Map.View.Controllers.MapViewGridDecorController(),
                    new global::Map.View.Controllers.MapViewCellController(),
                    new global::Map.View.Controllers.MapViewCitadelBannerColorController(),
                    new global::Map.View.Controllers.MapViewMarchController(),
                    new global::Map.View.Controllers.MapViewSelectController(),
                    new global::Map.View.Controllers.MapViewBookmarkController(),
                    new global::Map.View.MapViewRequestController(),
                    new global::Map.View.Controllers.MapViewTooltipController(),
                    new global::Map.View.Controllers.MapViewMonsterHealthbarTooltipController(),
                    new global::Map.View.Controllers.MapViewBackgroundController(),
                    new global::Map.View.Controllers.MapViewSkyController(),
                    new global::Map.View.Controllers.MapViewGridLookController(),
                    new global::Map.View.Controllers.MapViewCameraController(),
                    new global::Map.View.Controllers.MapViewShaderQualityController(),
                    new global::Map.View.Controllers.MapViewUserAllianceHallController(),
                    new global::Map.View.Controllers.MapViewSnowController(),
                    new global::Map.View.Controllers.MapViewRaysController(),
                    new global::Map.View.Controllers.MapViewWindController(),
                    new global::Map.View.Controllers.MapViewTornadoController(),
                    new global::Map.View.Controllers.MapViewTeleportEffectController(),
                    new global::Map.View.Controllers.MapViewSatelliteSiegeController(),
                    new global::Map.View.Controllers.MapViewActiveDepositEffectController(),
                    new global::Map.View.Controllers.MapViewSatelliteEventController(),
                    new global::Map.View.Controllers.MapViewShootbackController(),
                    new global::Map.View.MapViewTestController()
                };
            }
        }
    }
}
