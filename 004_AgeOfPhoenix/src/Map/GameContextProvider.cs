/*
 * Declares the game environment the map code reads from: data storage, logger, RPC client,
 * lifetime, dispatcher, coroutine and timer services, resource and prefab lookup, the map's
 * providers, and map sizes, paths and tuning values. Every member is abstract, so a concrete
 * subclass decides where each one comes from, and the class itself is a Container<object>.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using Utils;
using Utils.AsyncImage;
using Utils.Containers;
using Utils.Storage;

/// <summary>
/// Окружение игры, обязательно для использования
/// </summary>
namespace Map
{
	/// <summary>
	/// Declares no state or defaults of its own, so any non-abstract subclass has to override every
	/// member listed here.
	/// </summary>
	public abstract class GameContextProvider : Container<object>
	{
		public abstract IGameDataStorage GD { get; }
		public abstract bool MapEditor { get; }
		public abstract ILogger Logger { get; }
		public abstract ActionServiceClient Rpc { get; }

		public abstract Lifetime Lifetime { get; }
		public abstract Utils.MapSize MapSize { get; }
		public abstract string MapPrefabPath { get; }
		public abstract float MapCellSize { get; }

		public abstract UnityTools.Threading.IDispatcher Dispatcher { get; }
        
		public abstract ICoroutineProvider CoroutineProvider { get; }

		public abstract int MoveRequestDelay { get; }
		public abstract Transform MapRoot { get; }
		public abstract Utils.MapSize MapSubscribeArea { get; }

		public abstract bool ShowDebugAreaLines { get; }

		public abstract Map.View.MapViewController[] ControllersFactory { get; }

		public abstract Map.Providers.MapDecorProvider DecorProvider { get; }
		public abstract float SelectCellDuration { get; }
		public abstract Map.Providers.MapPopupProvider PopupProvider { get; }
		public abstract TimeSource TimeSource { get; }
		public abstract TimerManager Timers { get; }
		public abstract bool NeedLoadUI { get; }
		public abstract string MapUIPrefabPath { get; }
		public abstract StorageManager StorageManager { get; }
		public abstract Map.Providers.GameStateProvider StateProvider { get; }
		public abstract Map.Providers.MapBackgroundProvider BackgroundProvider { get; }
		public abstract Map.Providers.LocalizationProvider LocalizationProvider { get; }
		public abstract float CitadelFireLifetimeSeconds { get; }
		/// <summary>
		/// RayCountPerUnit is the only member declared here with a setter, so it alone can be
		/// changed through this type.
		/// </summary>
		public abstract int RayCountPerUnit { get; set; }
		public abstract global::Utils.ResourceManager ResourceManager { get; }
		public abstract IPrefabProvider PrefabProvider { get; }
		public abstract IResourcePathProvider ResourcePathProvider { get; }
		public abstract Map.Providers.GameSettingsProvider SettingsProvider { get; }
		public abstract Map.Providers.MapLockCellProvider LockCellProvider { get; }
		public abstract Map.Providers.GameGUIProvider GuiProvider { get; }
		public abstract Map.Providers.GameConnectionProvider ConnectionProvider { get; }
		public abstract bool GameIsPreloading { get; }
	}
}
