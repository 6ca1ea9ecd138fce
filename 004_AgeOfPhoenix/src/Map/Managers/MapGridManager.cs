/*
 * Keeps the client's copy of one kingdom's map cells in a dictionary keyed by cell point and
 * reports every change through signals bound to the kingdom's lifetime. Single cells arrive
 * through Update(MapPoint, ...), where the empty cell type means removal, while
 * Update(KingdomArea, ...) applies a server snapshot of the subscribed area and drops cells it
 * leaves out. Readers query single cells or rectangles, and the stored area tells whether a
 * viewport or location is covered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace Map.Managers
{
	public class MapGridManager : IDisposable
	{
		private readonly Dictionary<Point, MapCell> _cells;
		/// <summary>
		/// Points marked during an area refresh; any still here after the snapshot is applied get
		/// removed, and the set is then cleared.
		/// </summary>
		private readonly HashSet<MapPoint> _listToRemove;
		private readonly int _width;
		private readonly int _height;
		private readonly Signal<MapCell, bool> _onAdd;
		private readonly Signal<MapCell, bool> _onRemove;
		private readonly Signal<MapCell> _onUpdate;
		private readonly Signal<MapPoint> _onRemoved;
		private readonly Signal<MapPoint> _onChanged;
		private readonly Signal<MapArea> _onAreaUpdated;
		private MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime _lifeTime;
		private KingdomArea _area;

		public MapGridManager (MapKingdomManager manager, MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifeTime)
		{
			_lifeTime = lifeTime;
			// Dispose runs when the lifetime ends, which clears the subscribed area.
			_lifeTime.AddAction (Dispose);
			var size = manager.Context.GameProvider.MapSize;
			_cells = new Dictionary<Point, MapCell> ();
			_width = size.Width;
			_height = size.Height;
			_listToRemove = new HashSet<MapPoint> ();
			_onAdd = new Signal<MapCell, bool> (_lifeTime);
			_onRemove = new Signal<MapCell, bool> (_lifeTime);
			_onUpdate = new Signal<MapCell> (_lifeTime);
			_onRemoved = new Signal<MapPoint> (_lifeTime);
			_onAreaUpdated = new Signal<MapArea> (_lifeTime);
			_onChanged = new Signal<MapPoint> (_lifeTime);
		}

		public void Dispose ()
		{
			UnsubscribeArea ();
		}

		public void SubscribeOnCellAdded (MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<MapCell, bool> cell)
		{
			_onAdd.Subscribe (lifetime, cell);
		}

		public void SubscribeOnCellRemove (MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<MapCell, bool> cell)
		{
			_onRemove.Subscribe (lifetime, cell);
		}

		public void SubscribeOnCellUpdated (MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<MapCell> cell)
		{
			_onUpdate.Subscribe (lifetime, cell);
		}

		public void SubscribeOnCellRemoved (MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<MapPoint> cell)
		{
			_onRemoved.Subscribe (lifetime, cell);
		}

		public void SubscribeOnCellChanged (MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<MapPoint> cell)
		{
			_onChanged.Subscribe (lifetime, cell);
		}

		public void SubscribeOnAreaUpdated (MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<MapArea> area)
		{
			_onAreaUpdated.Subscribe (lifetime, area);
		}

		public IEnumerable<MapCell> GetArea (MapArea area, List<MapCell> result = null)
		{
			var point = new Point ();
			if (result == null)
			{
				result = new List<MapCell> ();
			}

			// End bounds are clipped to the map: with _width 100, X 90 and Width 20, x becomes
			// min(10, 20) + 90 = 100, so i runs from 90 to 99.
			var x = Math.Min (_width - area.X, area.Width) + area.X;
			var y = Math.Min (_height - area.Y, area.Height) + area.Y;

			for (var i = area.X; i < x; i++)
			{
				for (var j = area.Y; j < y; j++)
				{
					point.x = i;
					point.y = j;
					MapCell cell;

					// One Point is reused across iterations; empty positions and null entries are
					// skipped, and cells are appended to result without clearing it.
					if (_cells.TryGetValue (point, out cell)
					    && cell != null)
						result.Add (cell);
				}
			}
			return result;
		}
        
		public MapCell Get(int x, int y)
		{
			MapCell data;
			_cells.TryGetValue(new Point(x, y), out data);
			return data;
		}

		public MapCell Get(MapPoint point)
		{
			return Get(point.x, point.y);
		}

		public void Update(MapPoint cell, KingdomCellObjectRpc data, bool isNotification)
		{
			MapCell oldCell;
			// A cell not yet stored is added unless the data is the empty kind; empty data removes
			// the cell, which does nothing if it is absent; any other data replaces the stored
			// cell's Data in place.
			if (!_cells.TryGetValue(cell, out oldCell) && data.ObjectType != (int) KingdomCellObjectType.EmptyKingdomCell)
			{
				_cells[cell] = oldCell = new MapCell {X = cell.x, Y = cell.y, Data = data};
				OnCellAdded(oldCell, isNotification);
			}
			else if (data.ObjectType == (int) KingdomCellObjectType.EmptyKingdomCell)
			{
				Remove(cell, isNotification);
			}
			else
			{
				oldCell.Data = data;
				OnCellUpdated(oldCell, isNotification);
			}
		}

		public void Remove(MapPoint cell, bool isNotification = false)
		{
			MapCell value;
			if (_cells.TryGetValue(cell, out value) && value != null)
			{
				// The remove signal fires while the cell is still stored, so listeners can still
				// look it up; the removed and changed signals fire only after it is gone.
				OnCellRemove(value, isNotification);
				_cells.Remove(cell);
				OnCellRemoved(cell);
			}
		}

		private static readonly KingdomArea TempArea = new KingdomArea();
		public bool InSubscribeArea(MapViewport viewport)
		{
            TempArea.X = viewport.X;
		    TempArea.Y = viewport.Y;
		    TempArea.Width = viewport.Width;
		    TempArea.Height = viewport.Height;
			return _area != null && _area.Contains(TempArea);
		}

		public bool InSubscribeArea(KingdomLocation location)
		{
			return _area != null && _area.Contains(location);
		}

        public void UnsubscribeArea()
	    {
	        _area = null;
	    }

	    public KingdomArea SubscribeArea
	    {
	        get { return _area; }
	    }

	    public void Update(KingdomArea area, List<CellData> list)
		{
			_area = area;
			// Every stored cell is marked, not only those inside area, so cells outside the new
			// area are dropped too unless list contains them.
			MarkToRemove(area);

			foreach (var location in list)
			{
				_listToRemove.Remove(location.Point);
				// ReSharper disable once AssignNullToNotNullAttribute
				Update(location.Point, location.Data, false);
			}
			ClearMarked();
			OnAreaUpdated(new MapArea { X = area.X, Y = area.Y, Width = area.Width, Height = area.Height});
		}

		private void MarkToRemove(KingdomArea area)
		{
			foreach (var cell in _cells.Keys)
			{
				_listToRemove.Add(cell);
			}
		}

		private void ClearMarked()
		{
			foreach (var cell in _listToRemove) 
			{
				Remove (cell);
			}

			_listToRemove.Clear ();
		}

		private void OnCellUpdated(MapCell cell, bool isNotification)
		{
			_onUpdate.Fire(cell);
			// _onChanged fires for every add, update and removal with the cell's point, so one
			// subscription covers all three.
			_onChanged.Fire(cell.Point);
		}

		private void OnCellAdded(MapCell cell, bool isNotification)
		{
			_onAdd.Fire(cell, isNotification);
			_onChanged.Fire(cell.Point);
		}

		private void OnCellRemove(MapCell cell, bool isNotification)
		{
			_onRemove.Fire(cell, isNotification);
		}

		private void OnCellRemoved(MapPoint cell)
		{
			_onRemoved.Fire(cell);
			_onChanged.Fire(cell);
		}

		private void OnAreaUpdated(MapArea area)
		{
			_onAreaUpdated.Fire(area);
		}
	}
}
