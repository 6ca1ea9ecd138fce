/*
 * Owns the kingdom map view for one map context: it creates the view prefab, delegates binding to
 * MapViewMediator, and re-exposes the view's camera events. All Load overloads lead to
 * Load(kingdomId, cell). That method rebuilds the view context only when nothing is loaded or the
 * kingdom differs; otherwise it at most moves the camera. A rebuild switches the game state to
 * Kingdom, replaces or creates the view, records the kingdom id, mediates, relays the events and
 * places the camera. Unload reverses this and releases the prefab. The manager's signals live on
 * the map context's lifetime, so subscribers keep receiving events across kingdom switches and
 * reloads.
 */
using System;
using Map.Converters;
using Map.Managers;
using Map.Objects;
using Map.Providers;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;

namespace Map.View
{
	public class MapViewManager : IDisposable
	{
		private readonly MapContext _context;
		private readonly MapViewMediator _mediator;

		private readonly string _prefabPath;
		private readonly string _uiPrefabPath;
		private readonly MapTransformProvider _transformProvider;
		private readonly MapPrefabPathProvider _prefabPathProvider;
		private readonly MapEffectsPrefabPathProvider _effectsPrefabPathProvider;
		private readonly MapSnowGridProvider _snowGridProvider;
		private readonly MapRayGridProvider _rayGridProvider;
		private readonly MapWindGridProvider _windGridProvider;
		private readonly MapTornadoGridProvider _tornadoGridProvider;
		private readonly Signal _onLoad;
		private readonly Signal<Vector3> _onStartMove;
		private readonly Signal<Vector3> _onStopMove;
		private readonly Signal<Vector3> _onMove;
		private readonly Signal<Vector3> _onZoom;
		private readonly Signal<Vector3> _onClick;

		/// <summary>
		/// A value of -1 means no kingdom view is loaded. ViewKingdomManager returns null for it.
		/// </summary>
		private int _kingdomId = -1;
		private ResourceManager _resourceManager;

		public MapViewManager(MapManager mapManager, MapContext context)
		{
			_context = context;
			_mediator = new MapViewMediator(context, this);
			_prefabPath = _context.GameProvider.MapPrefabPath;
			_uiPrefabPath = _context.GameProvider.MapUIPrefabPath;
			_transformProvider = new MapTransformProvider(context.GameProvider);
			_prefabPathProvider = new MapPrefabPathProvider(context.GameProvider);
			_effectsPrefabPathProvider = new MapEffectsPrefabPathProvider(context.GameProvider);
			_snowGridProvider = new MapSnowGridProvider(context.GameProvider);
			_rayGridProvider = new MapRayGridProvider(context.GameProvider);
			_windGridProvider = new MapWindGridProvider(context.GameProvider);
			_tornadoGridProvider = new MapTornadoGridProvider(context.GameProvider);

			// These signals outlive each view context. SubscribeMediator re-feeds them from every
			// new context.
			_onLoad = new Signal(context.Lifetime);
			_onStartMove = new Signal<Vector3>(context.Lifetime);
			_onStopMove = new Signal<Vector3>(context.Lifetime);
			_onMove = new Signal<Vector3>(context.Lifetime);
			_onZoom = new Signal<Vector3>(context.Lifetime);
			_onClick = new Signal<Vector3>(context.Lifetime);
		}

		#region Instance Properties

		public MapConverter Converter
		{
			get { return _context.Converter; }
		}

		public MapTransformProvider TransformProvider
		{
			get { return _transformProvider; }
		}

		public MapPrefabPathProvider PrefabPathProvider
		{
			get { return _prefabPathProvider; }
		}

		public MapEffectsPrefabPathProvider EffectsPrefabPathProvider
		{
			get { return _effectsPrefabPathProvider; }
		}

		public MapSnowGridProvider SnowGridProvider
		{
			get { return _snowGridProvider; }
		}

		public MapRayGridProvider RayGridProvider
		{
			get { return _rayGridProvider; }
		}

		public MapWindGridProvider WindGridProvider
		{
			get { return _windGridProvider; }
		}

		public MapTornadoGridProvider TornadoGridProvider
		{
			get { return _tornadoGridProvider; }
		}

		public int KingdomId
		{
			get { return _kingdomId; }
		}

		public ILogger Logger
		{
			get { return _context.Logger; }
		}

		public MapContext Context
		{
			get { return _context; }
		}

		public bool Loaded
		{
			get;
			private set;
		}

		public ResourceManager Resources
		{
			get { return _context.GameProvider.ResourceManager; }
		}
		#endregion

		#region Event Handlers

		public void SubscribeOnLoad(Lifetime lifetime, Action listener)
		{
			_onLoad.Subscribe(lifetime, listener);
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

		#endregion

		#region Instance Methods

		/// <summary>
		/// Loads the current user's kingdom, converting its id to int.
		/// </summary>
		public void Load()
		{
			Load((int)_context.User.KingdomId);
		}

		/// <summary>
		/// Uses the context's current kingdom id. After Unload that id is 0.
		/// </summary>
		public void Load(MapPoint location)
		{
			Load(Context.CurrentKingdomId, location);
		}

		public void Load(int kingdomId)
		{
			Load(kingdomId, null);
		}

		/// <summary>
		/// A cell argument means look at that cell, while null means the default start view.
		/// Example: loaded kingdom 3 and a call with 3 and a cell only pans to the cell, but a call
		/// with 5 rebuilds the whole view context.
		/// </summary>
		public void Load(int kingdomId, MapPoint? cell)
		{
			if (!Loaded || _kingdomId != kingdomId)
			{
				// Switches to the Kingdom game state first, and only when a different state is
				// active.
				if (_context.GameProvider.StateProvider.CurrentState != AgeOfPhoenix.Client.Assets.System.Scripts.Components.State.GameState.Kingdom)
				{
					_context.GameProvider.StateProvider.SwitchState(AgeOfPhoenix.Client.Assets.System.Scripts.Components.State.GameState.Kingdom);
				}

				// Reloading keeps the same prefab instance and only disposes the old view context.
				// The first load creates the prefab instance under the root transform.
				if (Loaded)
				{
					_mediator.UnMediate();
				}
				else
				{
					_mediator.Target = Resources.GetPrefab(_prefabPath).Instantiate<MapViewPrefab>(_transformProvider.RootTransform);
				}

				// Set before Mediate and StartLook, because StartLook reads ViewKingdomManager,
				// which resolves through KingdomId.
				_context.CurrentKingdomId = kingdomId;
				_kingdomId = kingdomId;

				_mediator.Mediate();
				// These subscriptions use the map context's lifetime. Their sources are the new
				// view context's signals, which stop firing when that context is disposed on the
				// next reload or unload.
				SubscribeMediator();
				LoadUI();

				if (cell.HasValue)
				{
					_mediator.StartLook(cell.Value);
				}
				else
				{
					_mediator.StartLook();
				}

				// The load signal fires before Loaded becomes true, so listeners that read Loaded
				// inside the callback still see false.
				_onLoad.Fire();
				Loaded = true;
			}
			else if (cell.HasValue)
			{
				MoveTo(cell.Value);
			}
		}

		/// <summary>
		/// Does nothing when nothing is loaded. Otherwise it disposes the view context, resets both
		/// kingdom ids, drops the target, disposes the map prefab and collects resources. Loaded
		/// becomes false only after all of that.
		/// </summary>
		public void Unload()
		{
			if (Loaded)
			{
				UnloadUI();
				_mediator.UnMediate();

				_kingdomId = -1;
				_context.CurrentKingdomId = 0;

				_mediator.Target = null;
				Resources.GetPrefab(_prefabPath).Dispose();
				Resources.Collect();
				Loaded = false;
			}
		}

		public MapKingdomManager ViewKingdomManager
		{
			// Null while no kingdom is loaded, since _kingdomId is then -1.
			get { return KingdomId >= 0 ? Context.GetKingdom((KingdomId)KingdomId) : null; }
		}

		public void MoveToUser()
		{
			_mediator.MoveTo((MapPoint)_context.User.Location);
		}

		public void MoveToUserImmediately()
		{
			_mediator.MoveToImmediately((MapPoint)_context.User.Location);
		}

		public void MoveTo(MapPoint cell)
		{
			_mediator.MoveTo(cell);
		}

		public void MoveToImmediately(MapPoint cell)
		{
			_mediator.MoveToImmediately(cell);
		}

		/// <summary>
		/// NaN while no view is loaded.
		/// </summary>
		public float DistanceToUser
		{
			get { return Loaded ? _mediator.DistanceToUser : float.NaN; }
		}

		/// <summary>
		/// Converts the camera's centre view point to a map cell. Returns (-1,-1) when nothing is
		/// loaded.
		/// </summary>
		public MapPoint Position
		{
			get
			{
				if (Loaded)
				{
					Vector3 pos = _mediator.Target.CameraCenterView;
					return Converter.WorldToMap(pos);
				}

				return new MapPoint(-1, -1);
			}
		}

		public Vector3 WorldPosition
		{
			get { return Loaded ? _mediator.WorldPosition : new Vector3(float.NaN, float.NaN, float.NaN); }
		}

		/// <summary>
		/// Null before the first Mediate and again after the view context's lifetime ends, because
		/// the mediator clears it then.
		/// </summary>
		public MapViewZoom Zoom
		{
			get { return _mediator.Zoom; }
		}

		public bool IsMoving
		{
			get { return Loaded && _mediator.Target.IsMoving; }
		}

		public KingdomLocation SelectedCell
		{
			get;
			set;
		}

		public Camera Camera
		{
			get { return Loaded ? _mediator.Target.Camera : null; }
		}

		public Transform CameraTarget
		{
			get { return Loaded ? _mediator.Target.CameraTargetTransform : null; }
		}

		/// <summary>
		/// Null before the first load and after Unload, because UnMediate clears the mediator's
		/// context.
		/// </summary>
		public MapViewContext ViewContext
		{
			get { return _mediator.Context; }
		}

		/// <summary>
		/// Disposal is simply an Unload, so it does nothing when no view is loaded.
		/// </summary>
		public void Dispose()
		{
			Unload();
		}

		#endregion

		#region Methods

		private void SubscribeMediator()
		{
			_mediator.Context.SubscribeOnStartMove(_context.Lifetime, _onStartMove.Fire);
			_mediator.Context.SubscribeOnStopMove(_context.Lifetime, _onStopMove.Fire);
			_mediator.Context.SubscribeOnMove(_context.Lifetime, _onMove.Fire);
			_mediator.Context.SubscribeOnZoom(_context.Lifetime, _onZoom.Fire);
			_mediator.Context.SubscribeOnClick(_context.Lifetime, _onClick.Fire);
		}

		private void LoadUI()
		{
		}

		private void UnloadUI()
		{
		}
		#endregion
	}
}
