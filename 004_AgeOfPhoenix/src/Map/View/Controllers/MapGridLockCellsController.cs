/*
 * Keeps a bit grid of locked map cells and tells listeners when the grid loads and when single
 * cells change. Preinitialize creates the signals, all tied to the controller's lifetime.
 * Initialize then requests the grid asynchronously, stores it and fires the loaded signal. Writes
 * go through SetLock, which fires add or remove and then change, but only when a cell's value
 * actually flips. IsLocked, SetLock and GetArea index the grid directly, so they need Loaded to be
 * true first.
 */
using System.Collections.Generic;
using Map.Managers;
using Map.Objects;
using Map.Providers;
using Map.Utils;
using Utils;


namespace Map.View.Controllers
{
	public class MapGridLockCellsController : MapViewController
	{
		/// <summary>
		/// Stays null until the provider's callback runs. Loaded and SubscribeOnLoaded test this
		/// null to tell whether the grid has arrived.
		/// </summary>
		private BitArea _lockCells;
		private Signal _onLoaded;
		private Signal<MapPoint> _onChange;
		private Signal<MapPoint> _onAdd;
		private Signal<MapPoint> _onRemove;

		protected override void Preinitialize()
		{
			_onLoaded = new Signal(LifeTime);
			_onChange = new Signal<MapPoint>(LifeTime);
			_onAdd = new Signal<MapPoint>(LifeTime);
			_onRemove = new Signal<MapPoint>(LifeTime);
		}

		protected override void Initialize()
		{
			GameContextProvider.LockCellProvider.GetGridAsync(LifeTime, result =>
			{
				_lockCells = result;
				_onLoaded.Fire();
			});
		}

		#region Event Handlers

		public void SubscribeOnChange(MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, System.Action<MapPoint> listener)
		{
			_onChange.Subscribe(lifetime, listener);
		}

		public void SubscribeOnAdd(MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, System.Action<MapPoint> listener)
		{
			_onAdd.Subscribe(lifetime, listener);
		}

		public void SubscribeOnRemove(MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, System.Action<MapPoint> listener)
		{
			_onRemove.Subscribe(lifetime, listener);
		}

		public void SubscribeOnLoaded(MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, System.Action listener)
		{
			// A listener that subscribes after the grid arrived is called at once, so it is never
			// left waiting for a signal that has already fired. In that branch the lifetime
			// argument is not used.
			if (_lockCells != null)
			{
				listener();
			}
			else
			{
				_onLoaded.Subscribe(lifetime, listener);
			}
		}

		#endregion

		#region Instance Properties

		public BitArea Data
		{
			get { return _lockCells; }
		}

		public bool Loaded
		{
			get { return _lockCells != null; }
		}

		#endregion

		#region Methods

		public bool IsLocked(int x, int y)
		{
			return _lockCells[x, y];
		}

		public bool IsLocked(MapPoint point)
		{
			return _lockCells[point.x, point.y];
		}

		public void SetLock(MapPoint point, bool value)
		{
			bool oldValue = _lockCells[point.x, point.y];
			// Setting a cell to the value it already holds fires nothing, so repeated Lock calls
			// on the same point raise no events.
			if (value != oldValue)
			{
				_lockCells[point.x, point.y] = value;

				// Add or remove listeners run before change listeners, and each of them sees the
				// grid already updated.
				if (value)
				{
					_onAdd.Fire(point);
				}
				else
				{
					_onRemove.Fire(point);
				}

				_onChange.Fire(point);
			}
		}

		public void Lock(MapPoint point)
		{
			SetLock(point, true);
		}

		public void UnLock(MapPoint point)
		{
			SetLock(point, false);
		}

		/// <summary>
		/// Walks the viewport in local offsets and shifts each one by the viewport origin. For
		/// example, X=10, Y=5, Width=2, Height=1 checks (10,5) and then (11,5). Locked points are
		/// appended to the caller's list without clearing it first, and a new list is made only
		/// when null is passed.
		/// </summary>
		public List<MapPoint> GetArea(MapViewport viewport, List<MapPoint> result)
		{
			if (result == null)
				result = new List<MapPoint>();

			for (int x = 0; x < viewport.Width; x++)
			{
				for (int y = 0; y < viewport.Height; y++)
				{
					var globalX = x + viewport.X;
					var globalY = y + viewport.Y;

					if (IsLocked(globalX, globalY))
						result.Add(new MapPoint(globalX, globalY));
				}
			}

			return result;
		}
		#endregion
	}
}
