/*
 * Maintains pooled views for grid cells and decor in the visible area, and republishes cell add,
 * remove, update and release as signals that other controllers subscribe to. Cells come from the
 * kingdom grid manager and decor from the grid decor controller. Validate rescans both on camera
 * move, grid area update and context load, releasing views that left the visible area and creating
 * views for those that entered. Cells and decor exclude each other: adding a cell removes decor
 * there, removing a cell offers decor again, and decor is not shown over a filled cell.
 */
using System.Linq;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Map.View.Cells;
using Utils;
using Map.Managers;
using Map.Utils;
using System;
using Map.Objects;
using UnityEngine;
using Map.Converters;

namespace Map.View.Controllers
{
    public class MapViewCellController : MapViewController
    {
        /// <summary>
        /// Public, unlike the decor pool.
        /// </summary>
        public readonly static PoolFactory<MapViewCell> CellFactory = new PoolFactory<MapViewCell>(() => new MapViewCell());
        private static readonly PoolFactory<MapViewDecorCell> DecorFactory = new PoolFactory<MapViewDecorCell>(() => new MapViewDecorCell());

        private Dictionary<MapPoint, MapViewCell> _cells;
        private Dictionary<MapPoint, MapViewDecorCell> _decors;
        private MapGridManager _grid;
        private MapViewGridDecorController _decorController;
        /// <summary>
        /// Terminated first in OnDispose, which ends the grid, camera, context and signal
        /// subscriptions before views are disposed; the decor controller subscriptions use LifeTime
        /// instead.
        /// </summary>
        private LifetimeDefinition _lifetime;
        private Signal<MapCell> _onAdd;
        private Signal<MapPoint> _onRemove;
        /// <summary>
        /// Fires when a view's visual is released on leaving the visible area, before the entry is
        /// removed and _onRemove fires.
        /// </summary>
        private Signal<MapPoint> _onRelease;
        private Signal<MapCell> _onUpdated;
        private MapViewLookController _look;

        /// <summary>
        /// The signals are created here, before Initialize, because the Subscribe methods below use
        /// them and would fail on null.
        /// </summary>
        protected override void Preinitialize()
        {
            _look = Get<MapViewLookController>();
            _cells = new Dictionary<MapPoint, MapViewCell>();
            _decors = new Dictionary<MapPoint, MapViewDecorCell>();
            _lifetime = Lifetimes.Define(LifeTime);
            _onAdd = new Signal<MapCell>(_lifetime.Lifetime);
            _onRemove = new Signal<MapPoint>(_lifetime.Lifetime);
            _onUpdated = new Signal<MapCell>(_lifetime.Lifetime);
            _onRelease = new Signal<MapPoint>(_lifetime.Lifetime);
        }

        protected override void Initialize()
        {
            _grid = ViewContext.ViewKingdomManager.Grid;
            _grid.SubscribeOnCellAdded(_lifetime.Lifetime, CellAdded);
            _grid.SubscribeOnCellRemoved(_lifetime.Lifetime, CellRemoved);
            _grid.SubscribeOnCellUpdated(_lifetime.Lifetime, CellUpdated);
            _grid.SubscribeOnAreaUpdated(_lifetime.Lifetime, (a) => Validate());
            _decorController = Get<MapViewGridDecorController>();
            _decorController.SubscribeOnAdded(LifeTime, DecorAdded);
            _decorController.SubscribeOnRemoved(LifeTime, DecorRemoved);
            _decorController.SubscribeOnLoaded(LifeTime, ValidateDecors);
            View.SubscribeOnMove(_lifetime.Lifetime, (position) => Validate());
            SubscirbeOnContextLoaded(_lifetime.Lifetime, Validate);
        }

        public void SubscribeOnAdd(Lifetime lifetime, Action<MapCell> listener)
        {
            _onAdd.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRemoved(Lifetime lifetime, Action<MapPoint> listener)
        {
            _onRemove.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUpdated(Lifetime lifetime, Action<MapCell> listener)
        {
            _onUpdated.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRelease(Lifetime lifetime, Action<MapPoint> listener)
        {
            _onRelease.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Returns null when no view is held for the point.
        /// </summary>
        public MapViewCell Get(MapPoint cell)
        {
            _cells.TryGetValue(cell, out var view);
            return view;
        }

        private void Validate()
        {
            ValidateCells();
            ValidateDecors();
        }

        /// <summary>
        /// Runs three passes. The first marks views outside the visible area, releases them and
        /// fires release. The second adds grid cells in the viewport that lack a view. The third
        /// removes the marked entries, fires _onRemove, then disposes each one. Marked points stay
        /// in _cells during the second pass, so none is added twice.
        /// </summary>
        private void ValidateCells()
        {
            var result = ListPool<MapCell>.Pop();
            var toDispose = ListPool<MapViewCell>.Pop();
            var viewport = _look.MapViewport;
            foreach (var view in _cells.Values)
            {
                if (!InVisibleArea(view.Position))
                {
                    toDispose.Add(view);
                    view.ReleaseView();
                    _onRelease.Fire(view.Position);
                }
            }

            _grid.GetArea(viewport, result);
            foreach (var cell in result)
            {
                var point = cell.Point;
                if (!_cells.ContainsKey(point))
                {
                    // CellAdded checks InVisibleArea again, so viewport cells outside the visible
                    // area still get no view.
                    CellAdded(cell, false);
                }
            }

            if (toDispose.Count != 0)
            {
                foreach (var cells in toDispose)
                {
                    _cells.Remove(cells.Position);
                    _onRemove.Fire(cells.Position);
                    DisposeCell(cells);
                }
            }

            ListPool.Push(result);
            ListPool.Push(toDispose);
        }

        private void ValidateDecors()
        {
            // Decor is skipped until the decor controller reports it is loaded; that controller's
            // loaded event calls this method again.
            if (!_decorController.Loaded)
            {
                return;
            }

            var toDispose = ListPool<MapViewDecorCell>.Pop();
            var result = ListPool<DecorCell>.Pop();
            var viewport = _look.MapViewport;

            foreach (var view in _decors.Values)
            {
                // Stored decor views must be root decor; one whose cell has a parent throws.
                if (view.Cell.HasParent)
                {
                    throw new InvalidOperationException();
                }
                // A multi-cell decor is kept while any of its positions is visible.
                if (!InVisibleArea(view.Positions))
                {
                    view.ReleaseView();
                    toDispose.Add(view);
                }
            }
            _decorController.GetArea(viewport, result);
            foreach (var decor in result)
            {
                // DecorAdded keys by the root position, so several cells of one decor in the area
                // still produce a single view.
                DecorAdded(decor.Root);
            }

            if (toDispose.Count != 0)
            {
                // The same view stored under two keys would appear twice here; that case throws
                // instead of disposing one view twice.
                if (toDispose.Distinct().Count() != toDispose.Count)
                {
                    throw new InvalidOperationException();
                }
                foreach (var decor in toDispose)
                {
                    var position = decor.Position;
                    DisposeDecor(decor);
                    _decors.Remove(position);
                }
            }

            ListPool.Push(toDispose);
            ListPool.Push(result);
        }

        /// <summary>
        /// First tries the point as a key. Otherwise it looks up the decor at the point and removes
        /// the view stored at its root position, so a cell added on any part of a multi-cell decor
        /// removes that decor's view.
        /// </summary>
        private void DecorRemoved(MapPoint position)
        {
            if (_decors.TryGetValue(position, out var view))
            {
                DisposeDecor(view);
                _decors.Remove(position);
            }
            else
            {
                var decor = _decorController.Get(position);
                if (decor != null)
                {
                    if (_decors.TryGetValue(decor.RootPosition, out view))
                    {
                        var point = view.Position;
                        DisposeDecor(view);
                        _decors.Remove(point);
                    }
                }
            }
        }

        private void DecorAdded(DecorCell decor)
        {
            var root = decor.Root;
            var position = root.RootPosition;
            if (!_decors.ContainsKey(position))
            {
                // Decor needs at least one visible position and no filled cell under it.
                if (InVisibleArea(root) && !IsFilledCell(root))
                {
                    _decors.Add(position, InstantiateDecor(root));
                }
            }
        }

        private void CellUpdated(MapCell mapCell)
        {
            // Updates for cells without a view are dropped and fire no signal.
            if (_cells.TryGetValue((MapPoint)mapCell.Point, out var view))
            {
                view.SetContent(ViewContext, mapCell);
                _onUpdated.Fire(mapCell);
            }
        }

        private void AddDecorOnCell(MapPoint cell)
        {
            if (_decorController.Loaded)
            {
                // After a cell is removed, any decor at its point is offered again through its
                // root, so keys and checks use the root position.
                var decor = _decorController[cell.x, cell.y];
                if (decor != null)
                {
                    DecorAdded(decor.Root);
                }
            }
        }

        private void CellRemoved(MapPoint mapPoint)
        {
            if (_cells.TryGetValue(mapPoint, out var view))
            {
                DisposeCell(view);
            }
            // The entry is removed and _onRemove fires even when no view existed, so listeners can
            // get removals for points they never saw added.
            _cells.Remove(mapPoint);
            _onRemove.Fire(mapPoint);
            AddDecorOnCell(mapPoint);
        }

        private void CellAdded(MapCell mapCell, bool isNotification)
        {
            var point = mapCell.Point;
            if (InVisibleArea(point))
            {
                // Throws if a view already exists at the point; ValidateCells checks ContainsKey
                // first, but the grid's add event does not.
                _cells.Add(point, InstantiateCell(mapCell));
                _onAdd.Fire(mapCell);
                // A cell view replaces any decor at its point.
                DecorRemoved(point);
            }
        }

        private bool InVisibleArea(MapPoint cell)
        {
            return _look.InVisibleArea(cell);
        }

        private bool InVisibleArea(Point[] positions)
        {
            foreach (var position in positions)
            {
                if (_look.InVisibleArea(position))
                {
                    return true;
                }
            }
            return false;
        }

        private bool InVisibleArea(DecorCell cell)
        {
            // With an offset, the decor counts as visible if any expanded position is visible;
            // otherwise only its own position is checked.
            if (cell.Offset != null)
            {
                var result = ListPool<Point>.Pop();
                foreach (var position in MapConverter.GetPositions(cell.Position, cell.Offset, result, true))
                {
                    if (InVisibleArea(position))
                    {
                        // The list goes back to the pool before the early return as well.
                        ListPool.Push(result);
                        return true;
                    }
                }
                ListPool.Push(result);
            }
            return InVisibleArea(cell.Position);
        }

        private bool IsFilledCell(DecorCell cell)
        {
            // With an offset, a decor is filled if any covered position holds a grid cell whose
            // type is not EmptyKingdomCell; without one, only if a cell view exists at its
            // position.
            if (cell.Offset != null)
            {
                var result = false;
                var points = ListPool<Point>.Pop();
                MapConverter.GetPositions(cell.Position, cell.Offset, points, true);
                foreach (var point in points)
                {
                    var dataCell = _grid.Get(point);
                    if (dataCell != null && dataCell.ObjectType != KingdomCellObjectType.EmptyKingdomCell)
                    {
                        result = true;
                        break;
                    }
                }
                ListPool.Push(points);
                return result;
            }
            return _cells.ContainsKey(cell.Position);
        }

        protected override void OnDispose()
        {
            _lifetime.Terminate();
            foreach (var view in _cells.Values)
            {
                DisposeCell(view);
            }
            _cells.Clear();

            foreach (var view in _decors.Values)
            {
                DisposeDecor(view);
            }
            _decors.Clear();
        }

        private void DisposeCell(MapViewCell view)
        {
            view.Dispose();
            CellFactory.Push(view);
        }

        private void DisposeDecor(MapViewDecorCell view)
        {
            view.Dispose();
            DecorFactory.Push(view);
        }

        private MapViewCell InstantiateCell(MapCell mapCell)
        {
            return CellFactory.Pop().SetContent(ViewContext, mapCell);
        }

        private MapViewDecorCell InstantiateDecor(DecorCell decorCell)
        {
            return DecorFactory.Pop().SetContent(ViewContext, decorCell);
        }
    }
}
