/*
 * Shows a pooled marker view for each locked map cell inside the camera viewport, kept in a
 * dictionary keyed by cell. Views follow lock additions and removals from
 * MapGridLockCellsController. After loading and after any camera move, ValidateLockCell drops
 * views that left the viewport and adds views for locked cells that entered it. All subscriptions
 * use a child lifetime that OnDispose terminates before disposing the remaining views.
 */
using System;
using System.Collections.Generic;
using Map.Utils;
using Map.View;
using Map.View.Controllers;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.MapEditor.ViewControllers
{
    public class MapViewCellLockController : MapViewController
    {
        private Dictionary<MapPoint, MapViewLockedCell> _views;
        private MapSize _mapSize;
        private MapGridLockCellsController _lockCellsController;
        private LifetimeDefinition _lifetime;

        protected override void Initialize()
        {
            _mapSize = Context.GameProvider.MapSize;
            // Child of the controller's lifetime, so its subscriptions can be ended in OnDispose
            // before the views are disposed.
            _lifetime = Lifetimes.Define(LifeTime);
            _views = new Dictionary<MapPoint, MapViewLockedCell>();
            _lockCellsController = Get<MapGridLockCellsController>();
            _lockCellsController.SubscribeOnLoaded(_lifetime.Lifetime, ValidateLockCell);
            _lockCellsController.SubscribeOnAdd(_lifetime.Lifetime, LockCellAdded);
            _lockCellsController.SubscribeOnRemove(_lifetime.Lifetime, LockCellRemoved);
            View.SubscribeOnMove(_lifetime.Lifetime, CameraMoveHandler);
        }

        /// <summary>
        /// Static pool shared by every instance of this controller; disposed views are pushed back
        /// here and reused by InstantiateLockCell.
        /// </summary>
        private static readonly PoolFactory<MapViewLockedCell> Factory = new PoolFactory<MapViewLockedCell>(() =>
        {
            return new MapViewLockedCell();
        }, null);

        private void ValidateLockCell()
        {
            // Before the lock data is loaded there is nothing to compare against, so the check
            // waits for the loaded callback.
            if (!_lockCellsController.Loaded)
            {
                return;
            }
            var visibleVariations = ListPool<MapPoint>.Pop();
            var disposeVariations = ListPool<MapViewLockedCell>.Pop();
            var viewPort = MapViewport;
            // Views outside the viewport are only collected here, because removing entries from
            // _views while enumerating its Values would throw; they are removed after the add
            // pass.
            foreach (var item in _views.Values)
            {
                if (!InVisibleArea(item.Position))
                {
                    item.ReleaseView();
                    disposeVariations.Add(item);
                }
            }

            // Fills the pooled list with cells from the viewport, and LockCellAdded still checks
            // IsLocked and visibility for each one.
            _lockCellsController.GetArea(viewPort, visibleVariations);
            foreach (var item in EnumerablePool.Enumerator(visibleVariations))
            {
                if (!_views.ContainsKey(item))
                {
                    LockCellAdded(item);
                }
            }
            if (disposeVariations.Count != 0)
            {
                foreach (var item in EnumerablePool.Enumerator(disposeVariations))
                {
                    _views.Remove(item.Position);
                    DisposeLockCell(item);
                }
            }
            // Both pooled lists go back to ListPool on every path past the Loaded check.
            ListPool.Push(disposeVariations);
            ListPool.Push(visibleVariations);
        }
        private void CameraMoveHandler(Vector3 position)
        {
            ValidateLockCell();
        }

        private void LockCellRemoved(MapPoint position)
        {
            MapViewLockedCell view;
            if (_views.TryGetValue(position, out view))
            {
                DisposeLockCell(view);
                _views.Remove(position);
            }
        }

        private void LockCellAdded(MapPoint position)
        {
            if (_lockCellsController.IsLocked(position) && InVisibleArea(position))
            {
                _views.Add(position, InstantiateLockCell(position));
            }
        }

        /// <summary>
        /// Recomputed on each read: the view's world viewport is converted to map cells and
        /// expanded by 1 given the map size.
        /// </summary>
        public MapViewport MapViewport
        {
            get
            {
                return Converter.WorldToMap(View.WorldViewport).Expand(1, _mapSize);
            }
        }

        private bool InVisibleArea(MapPoint cell)
        {
            return MapViewport.Contains(cell);
        }

        protected override void OnDispose()
        {
            // Terminating first stops lock and camera callbacks from adding views while the
            // existing ones are disposed.
            _lifetime.Terminate();
            foreach (var item in _views.Values)
            {
                DisposeLockCell(item);
            }

            _views.Clear();
        }

        /// <summary>
        /// Disposes the view before returning it to the shared pool, so a later Pop starts from a
        /// released view that SetContent fills again.
        /// </summary>
        private void DisposeLockCell(MapViewLockedCell view)
        {
            view.Dispose();
            Factory.Push(view);
        }

        private MapViewLockedCell InstantiateLockCell(MapPoint point)
        {
            return Factory.Pop().SetContent(ViewContext, point);
        }
    }
}
