/*
 * Shows an event effect over satellite city cells whose satellite currently has an event. Cell
 * add, update and remove notifications from MapViewCellController keep _data, the tracked
 * satellite city cells by point, and satellite notifications look up the matching tracked cell.
 * Update decides from the satellite's CurrentEvent whether a view should exist, and Add and Remove
 * either create a pooled MapViewSatelliteEventCell in _map or dispose it and return it to the
 * pool. All subscriptions are bound to the controller lifetime.
 */
namespace Map.View.Controllers
{
    using System.Collections.Generic;
    using AgeOfPhoenix.Client.Assets.System.Core;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Managers;
    using MelteLio.StrategyX.Common.Api;
    using Objects;
    using Utils;
    using View.Cells;
    using Point = Utils.MapPoint;

    public class MapViewSatelliteEventController : MapViewController
    {
        /// <summary>
        /// Satellite city cells seen so far, keyed by point; only these are checked when a
        /// satellite changes.
        /// </summary>
        private readonly Dictionary<Point, MapCell> _data = new Dictionary<Point, MapCell>();

        /// <summary>
        /// Event views currently shown; a point stays here only while its satellite has an event.
        /// </summary>
        private readonly Dictionary<Point, MapViewSatelliteEventCell> _map = new Dictionary<Point, MapViewSatelliteEventCell>();

        private SatellitesManager _satelliteManager;

        private string _prefabPath;

        private static readonly global::Utils.PoolFactory<MapViewSatelliteEventCell> Factory = new global::Utils.PoolFactory<MapViewSatelliteEventCell>(() => new MapViewSatelliteEventCell());

        private MapViewCellController _controller;

        protected override void Initialize()
        {
            var lifetime = LifeTime;
            _prefabPath = ViewContext.EffectsPrefabPathProvider.GetSatelliteEventPrefabPath();
            _satelliteManager = Game.State.SatelliteManager;
            // One handler serves change, addition and loss of a satellite, since each case only
            // reevaluates the matching cell.
            _satelliteManager.SubscribeOnSatelliteChanged(lifetime, SatelliteChangedHandler);
            _satelliteManager.SubscribeOnSatelliteAdded(lifetime, SatelliteChangedHandler);
            _satelliteManager.SubscribeOnSatelliteLosted(lifetime, SatelliteChangedHandler);

            _controller = Get<MapViewCellController>();
            _controller.SubscribeOnAdd(lifetime, AddCellHandler);
            _controller.SubscribeOnRemoved(lifetime, RemovedCellHandler);
            _controller.SubscribeOnUpdated(lifetime, UpdateCellHandler);
        }

        protected override void OnDispose()
        {
            // Views are disposed before going back to the shared static pool, which outlives this
            // controller.
            foreach (var cell in _map.Values)
            {
                cell.Dispose();
                Factory.Push(cell);
            }

            _map.Clear();
        }

        private void UpdateCellHandler(MapCell cell)
        {
            if (cell.ObjectType == KingdomCellObjectType.SatelliteCity)
            {
                // Indexer assignment, so an update for a satellite city that is not tracked yet
                // starts tracking it.
                _data[cell.Point] = cell;
                Update(cell);
            }
        }

        private void RemovedCellHandler(Point cell)
        {
            // Views are removed only for points that were tracked.
            if (_data.Remove(cell))
                Remove(cell);
        }

        private void AddCellHandler(MapCell cell)
        {
            if (cell.ObjectType == KingdomCellObjectType.SatelliteCity && cell.Data.SatelliteData != null)
            {
                // Dictionary.Add requires that the point is not tracked yet.
                _data.Add(cell.Point, cell);

                var data = _satelliteManager.GetRpcSatelliteDataById(cell.Data.SatelliteData.SatelliteId);
                // The cell stays tracked even without an event, so a later satellite change can
                // still add the view.
                if (data != null && data.CurrentEvent != null)
                    Add(cell);
            }
        }

        private void SatelliteChangedHandler(RpcSatelliteData data)
        {
            // Stops at the first cell whose satellite id matches.
            foreach (var cell in _data.Values)
                if (cell.Data.SatelliteData != null && cell.Data.SatelliteData.SatelliteId == data.SatelliteId)
                {
                    Update(_data[cell.Point]);
                    break;
                }
        }

        private void Remove(Point position)
        {
            if (_map.TryGetValue(position, out var view))
            {
                _map.Remove(position);
                view.Dispose();
                Factory.Push(view);
            }
        }

        private void Add(MapCell cell)
        {
            if (!_map.ContainsKey(cell.Point))
            {
                var view = Factory.Pop();
                _map.Add(cell.Point, view);
                view.Load(ViewContext, cell.Point, _prefabPath, cell.Data.SatelliteData.SatelliteId);
            }
        }

        private void Update(MapCell cell)
        {
            // A cell without satellite data counts as a satellite without an event.
            var satellite = cell.Data.SatelliteData == null ? null : _satelliteManager.GetRpcSatelliteDataById(cell.Data.SatelliteData.SatelliteId);
            var hasMap = _map.ContainsKey(cell.Point);
            // Remove when there is no event but a view exists; add when there is an event and no
            // view; otherwise nothing changes.
            if ((satellite == null || satellite.CurrentEvent == null) && hasMap)
                Remove(cell.Point);
            else if (satellite != null && satellite.CurrentEvent != null && !hasMap)
                Add(cell);
        }
    }
}
