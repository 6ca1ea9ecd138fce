/*
 * Shows a swords effect on map cells whose satellite data carries siege data. Cell notifications
 * from MapViewCellController add, remove or toggle pooled MapViewSwordCell views in _map.
 * NeedEffect is the single test for whether a point should have a view.
 */
namespace Map.View.Controllers
{
    using System.Collections.Generic;
    using Objects;
    using Utils;
    using View.Cells;
    using Point = Utils.MapPoint;

	public class MapViewSatelliteSiegeController : MapViewController
    {
        private readonly Dictionary<Point, MapViewSwordCell> _map = new Dictionary<Point, MapViewSwordCell>();

        private static readonly global::Utils.PoolFactory<MapViewSwordCell> _factory = new global::Utils.PoolFactory<MapViewSwordCell>(() => new MapViewSwordCell());

        private MapViewCellController _controller;

        protected override void Initialize()
        {
            _controller = Get<MapViewCellController>();
            _controller.SubscribeOnAdd(LifeTime, AddCellHandler);
            _controller.SubscribeOnRemoved(LifeTime, RemovedCellHandler);
            _controller.SubscribeOnUpdated(LifeTime, UpdateCellHandler);
        }

        protected override void OnDispose()
        {
            foreach (var cell in _map.Values)
            {
                cell.Dispose();
                _factory.Push(cell);
            }

            _map.Clear();
        }

        /// <summary>
        /// Both the satellite data and its siege data must be non-null.
        /// </summary>
        private bool NeedEffect(MapCell mapCell)
        {
            return mapCell.Data.SatelliteData != null && mapCell.Data.SatelliteData.SiegeData != null;
        }

        /// <summary>
        /// Keeps the view in step with the cell: an existing view is dropped when the siege ends,
        /// and a missing one is created when it starts.
        /// </summary>
        private void UpdateCellHandler(MapCell mapCell)
        {
            if (_map.TryGetValue(mapCell.Point, out _))
            {
                if (!NeedEffect(mapCell))
                    RemovedCellHandler(mapCell.Point);
            }
            else if (NeedEffect(mapCell))
                AddCellHandler(mapCell);
        }

        /// <summary>
        /// Also used for updates; a point with no view is ignored.
        /// </summary>
        private void RemovedCellHandler(Point position)
        {
            if (_map.TryGetValue(position, out var view))
            {
                view.Dispose();
                _factory.Push(view);
                _map.Remove(position);
            }
        }

        private void AddCellHandler(MapCell mapCell)
        {
            // Prevents a second view at the same point and skips cells without a siege.
            if (NeedEffect(mapCell) && !_map.TryGetValue(mapCell.Point, out _))
            {
                var instance = _factory.Pop();
                _map[mapCell.Point] = instance;
                var prefabPath = ViewContext.EffectsPrefabPathProvider.GetSwordsPrefabPath();
                instance.Load(ViewContext, prefabPath, mapCell.Point);
            }
        }
	}
}
