/*
 * Shows a pooled bookmark view for each bookmark inside the look controller's map viewport. Add,
 * remove and update events from the context's bookmark manager change single entries in _map.
 * Camera moves and context load trigger a rescan: views outside the visible area are released and
 * removed, and bookmarks in the viewport without a view are added. An update is handled as a
 * remove followed by an add, so the view is rebuilt with the new content. Every subscription uses
 * a lifetime defined from the controller lifetime.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Managers;
using Map.Objects;
using Map.View.Cells;
using UnityEngine;
using Utils;
using Map.Utils;

namespace Map.View.Controllers
{

    public class MapViewBookmarkController : MapViewController
    {

		private static readonly PoolFactory<MapViewBookmark> Pool = new global::Utils.PoolFactory<Map.View.Cells.MapViewBookmark>(() => new MapViewBookmark());

        private Dictionary<MapPoint, MapViewBookmark> _map;
        private Map.Managers.MapBookmarkManager _bookmark;
        private LifetimeDefinition _lifetime;
        private MapViewLookController _look;
        
        protected override void Initialize()
        {
            // Child lifetime that owns every subscription made below.
            _lifetime = Lifetimes.Define(LifeTime);
            _map = new Dictionary<MapPoint, MapViewBookmark>();
            _look = Get<MapViewLookController>();
            _bookmark = Context.Bookmark;

            _bookmark.SubscribeOnAdded(_lifetime.Lifetime, AddedHandler);
            _bookmark.SubscribeOnRemoved(_lifetime.Lifetime, RemovedHandler);
            _bookmark.SubscribeOnUpdate(_lifetime.Lifetime, UpdateHandler);
            View.SubscribeOnMove(_lifetime.Lifetime, CameraMoveHadler);
            // Passes a zero vector because the handler ignores the camera position and only
            // rescans.
            SubscirbeOnContextLoaded(_lifetime.Lifetime,()=>CameraMoveHadler(Vector3.zero));
        }

        private void CameraMoveHadler(Vector3 cameraPosition)
        {
            var area = ListPool<Bookmark>.Pop();
            var toRelease = ListPool<MapViewBookmark>.Pop();

            var viewport = _look.MapViewport;

            foreach (var view in _map.Values)
            {
                if (!InVisibleArea(view.Position))
                {
                    view.ReleaseView();
                    // Collected and removed after the loop, because _map cannot change while it is
                    // being enumerated.
                    toRelease.Add(view);
                }
            }

            _bookmark.GetArea(viewport, area);
            foreach (var item in area)
            {
                var position = item.Cell;
                // Skips bookmarks that already have a view. A released view stays in _map until
                // the removal loop below, so its point is not added twice.
                if (!_map.ContainsKey(position))
                {
                    Add(item);
                }
            }

            if (toRelease.Count != 0)
            {
                foreach (var item in toRelease)
                {
                    Remove(item.Position);
                }
            }

            ListPool.Push(toRelease);
            ListPool.Push(area);
        }

        protected override void OnDispose()
        {
            foreach (var view in _map.Values)
            {
                view.Dispose();
                Pool.Push(view);
            }
            _map.Clear();
        }

        private bool InVisibleArea(Map.Utils.MapPoint cell)
        {
            return _look.InVisibleArea(cell);
        }

        private void UpdateHandler(Bookmark bookmark)
        {
            Update(bookmark);
        }

        private void RemovedHandler(MapPoint cell)
        {
            Remove(cell);
        }

        private void AddedHandler(Bookmark bookmark)
        {
            Add(bookmark);
        }

        private void Add(Bookmark bookmark)
        {
            // Dictionary.Add throws if the cell already has a view; unlike the rescan, the
            // manager's add event reaches this without a ContainsKey check.
            _map.Add(bookmark.Cell, Instantiate(bookmark));
        }

        private void Remove(MapPoint cell)
        {
            // Removing a cell with no view does nothing, so Update also works for bookmarks that
            // had no view.
            if (_map.TryGetValue(cell, out MapViewBookmark result))
            {
                _map.Remove(cell);
                result.Dispose();
                Pool.Push(result);
            }
        }

        private void Update(Bookmark bookmark)
        {
            // The old view is disposed and pooled, then a pooled view is filled with the updated
            // bookmark.
            RemovedHandler(bookmark.Cell);
            AddedHandler(bookmark);
        }

        private MapViewBookmark Instantiate(Bookmark bookmark)
        {
            return Pool.Pop().SetContent(ViewContext, bookmark);
        }
    }
}
