/*
 * Per-view container for map controllers and the shared services they use. The constructor makes a
 * child lifetime, creates the event signals on it, and registers every controller the factory
 * yields. Initialize preinitializes all controllers, then initializes them, and then relays the
 * view prefab's move, zoom and click events through the context's own signals. PostInitialize
 * marks the context loaded and fires its loaded signal. Most properties pass through to the view
 * manager or the map context. Dispose ends the lifetime and unloads every prefab fetched through
 * the context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Converters;
using Map.Managers;
using Map.Providers;
using UnityEngine;
using UnityEngine.Assertions;
using Utils;
using Utils.Containers;

namespace Map.View
{
	public class MapViewContext : IDisposable, IEnumerable<MapViewController>
	{
		private readonly MapViewManager _viewManager;
		private readonly MapViewPrefab _view;
		/// <summary>
		/// Child of the lifetime passed to the constructor. All signals and relayed subscriptions
		/// hang off it, so ending it silences them together.
		/// </summary>
		private readonly LifetimeDefinition _lifetime;

		private readonly IContainer<MapViewController> _container;
		private readonly MapBackgroundConverter _backgroundConverter;

		private readonly Signal<Vector3> _onStartMove;
		private readonly Signal<Vector3> _onStopMove;
		private readonly Signal<Vector3> _onMove;
		private readonly Signal<Vector3> _onZoom;
		private readonly Signal<Vector3> _onClick;
		private readonly Signal _onLoaded;

		private MapViewPrefabProvider _prefabProvider;

		private bool _loaded;

		public MapViewContext(Lifetime lifetime,
			GameContextProvider gameProvider,
			MapViewManager viewManager,
			MapViewPrefab view)
		{
			_viewManager = viewManager;
			_view = view;
			_lifetime = Lifetimes.Define(lifetime, "mapViewContext");
			// Disposal of the context is bound to the lifetime, so ending the parent lifetime also
			// unloads the context's prefabs.
			_lifetime.Lifetime.AddAction(Dispose);
			_backgroundConverter = new MapBackgroundConverter();

			// Records the prefabs that controllers fetch, so that Dispose can unload them.
			_prefabProvider = new MapViewPrefabProvider();
			_container = new Container<MapViewController>();
			_onStartMove = new Signal<Vector3>(LifeTime);
			_onStopMove = new Signal<Vector3>(LifeTime);
			_onZoom = new Signal<Vector3>(LifeTime);
			_onMove = new Signal<Vector3>(LifeTime);
			_onClick = new Signal<Vector3>(LifeTime);
			_onLoaded = new Signal(LifeTime);

			// Controllers are stored in the container under their types. Get<T> later finds a
			// controller by that type, and enumeration yields the controllers the container holds.
			foreach (MapViewController controller in gameProvider.ControllersFactory)
			{
				Register(controller);
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void SubscribeOnContextLoaded(Lifetime lifetime, Action listener)
		{
			_onLoaded.Subscribe(lifetime, listener);
		}

		public void SubscribeOnStartMove(Lifetime lifetime, Action<Vector3> listener)
		{
			_onStartMove.Subscribe(lifetime, listener);
		}

		public void SubscribeOnStopMove(Lifetime lifetime, Action<Vector3> listener)
		{
			_onStopMove.Subscribe(lifetime, listener);
		}

		public void SubscribeOnMove(Lifetime lifetime, Action<Vector3> listener)
		{
			_onMove.Subscribe(lifetime, listener);
		}

		public void SubscribeOnZoom(Lifetime lifetime, Action<Vector3> listener)
		{
			_onZoom.Subscribe(lifetime, listener);
		}

		public void SubscribeOnClick(Lifetime lifetime, Action<Vector3> listener)
		{
			_onClick.Subscribe(lifetime, listener);
		}

		public void Initialize()
		{
			// Done before any controller runs, because GetPrefab passes through to this backing
			// provider and would have nothing to call otherwise.
			_prefabProvider.Initialize(Context.GameProvider.PrefabProvider);
			//	Need preinit before init becase if we have more then one controller and another controller
			//	want to get first controller the initialization of first controller must happen before.
			foreach (var controller in this)
			{
				controller.PreinitializeController(this);
			}

			// This second pass starts only after every controller has been preinitialized. In
			// MapGridLockCellsController, for example, the signals are made in Preinitialize, so
			// other controllers can subscribe to them during Initialize.
			foreach (var controller in this)
			{
				controller.InitializeController(this);
			}

			// The relays are tied to this context's lifetime, so events from the view stop
			// reaching listeners once the context is disposed.
			View.SubscribeOnStartMove(LifeTime, _onStartMove.Fire);
			View.SubscribeOnStopMove(LifeTime, _onStopMove.Fire);
			View.SubscribeOnMove(LifeTime, _onMove.Fire);
			View.SubscribeOnZoom(LifeTime, _onZoom.Fire);
			View.SubscribeOnClick(LifeTime, _onClick.Fire);
		}

		/// <summary>
		/// Called by MapViewMediator after the camera has been placed and the visible area
		/// requested, so listeners see a positioned view.
		/// </summary>
		public void PostInitialize()
		{
			_loaded = true;
			_onLoaded.Fire();
		}

		/// <summary>
		/// Looks the controller up in the container by type. Only controllers registered in the
		/// constructor or through Register can be found.
		/// </summary>
		public T Get<T>() where T : MapViewController
		{
			return _container.Get<T>();
		}

		public MapViewController Get(Type type)
		{
			return _container.Get(type);
		}

		public bool Loaded
		{
			get { return _loaded; }
		}

		public MapBackgroundConverter BackgroundConverter
		{
			get { return _backgroundConverter; }
		}

		public MapViewPrefab View
		{
			get { return _view; }
		}

		public MapViewManager ViewManager
		{
			get { return _viewManager; }
		}

		public MapContext Context
		{
			get { return _viewManager.Context; }
		}

		public Lifetime LifeTime
		{
			get { return _lifetime.Lifetime; }
		}

		public ResourceManager Resources
		{
			get { return _viewManager.Resources; }
		}

		public MapTransformProvider TransformProvider
		{
			get { return _viewManager.TransformProvider; }
		}

		public MapPrefabPathProvider PrefabPathProvider
		{
			get { return _viewManager.PrefabPathProvider; }
		}

		public MapEffectsPrefabPathProvider EffectsPrefabPathProvider
		{
			get { return _viewManager.EffectsPrefabPathProvider; }
		}

		public Converters.MapConverter Converter
		{
			get { return _viewManager.Converter; }
		}

		public MapKingdomManager ViewKingdomManager
		{
			get { return _viewManager.ViewKingdomManager; }
		}

		public IPrefabProvider PrefabProvider
		{
			get { return _prefabProvider; }
		}

		public global::Utils.AsyncImage.IResourcePathProvider ResourcePathProvider
		{
			get { return Context.GameProvider.ResourcePathProvider; }
		}

		/// <summary>
		/// Ending the lifetime drops all signal subscriptions. Every prefab fetched through this
		/// context is then force-unloaded.
		/// </summary>
		public void Dispose()
		{
			_lifetime.Dispose();
			_prefabProvider.Dispose();
		}

		public T Register<T>(T controller) where T : MapViewController
		{
			_container.Map(controller);
			return controller;
		}

		public IEnumerator<MapViewController> GetEnumerator()
		{
			return _container.GetEnumerator();
		}
	}
}
