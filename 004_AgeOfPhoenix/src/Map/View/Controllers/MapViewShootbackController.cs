/*
 * Shows a shootback effect on resource generator cells that army marches from other users are
 * heading to. Nothing is subscribed until the shootback prefab has loaded. After that, cell
 * notifications from MapViewCellController and march notifications from MapViewMarchController
 * feed three maps: _marchTo lists march ids by destination, _marchDefinitions holds a lifetime per
 * march whose termination undoes that march's bookkeeping, and _cells holds one pooled effect per
 * point. Marches that already exist are replayed through MarchAddedHandler after subscribing.
 */
namespace Map.View.Controllers
{
    using System.Collections.Generic;
    using System.Linq;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Common.Api;
    using Objects;
    using UnityEngine;
    using Utils;
    using static global::Utils.ResourceManager;
    using View.Cells;
    using Point = Utils.MapPoint;

    public class MapViewShootbackController : MapViewController
    {
        /// <summary>
        /// Pooled lists; each one is removed and returned to ListPool once its last march leaves.
        /// </summary>
        private readonly Dictionary<Point, List<MarchId>> _marchTo = new Dictionary<Point, List<MarchId>>();
        private readonly Dictionary<MarchId, LifetimeDefinition> _marchDefinitions = new Dictionary<MarchId, LifetimeDefinition>();
        private readonly Dictionary<Point, MapViewShootbackCell> _cells = new Dictionary<Point, MapViewShootbackCell>();

        /// <summary>
        /// Child of the controller lifetime; the prefab load, all subscriptions and every per-march
        /// lifetime hang off it.
        /// </summary>
        private LifetimeDefinition _lifetimeDefinition;
        private Lifetime _lifetime;

        private MapViewCellController _cellController;
        private MapViewMarchController _marchViewController;

        private ResourceResult _prefab;

        protected override void Preinitialize()
        {
            // Set up in Preinitialize so that _lifetime exists before Initialize starts the load.
            _lifetimeDefinition = Lifetimes.Define(LifeTime);
            _lifetime = _lifetimeDefinition.Lifetime;
        }

        protected override void Initialize()
        {
            var path = ViewContext.EffectsPrefabPathProvider.GetShootbackPrefabPath();
            ViewContext.Resources.GetPrefab(path).LoadAsync(_lifetime, result =>
            {
                _prefab = result;

                _cellController = Get<MapViewCellController>();
                _cellController.SubscribeOnAdd(_lifetime, CellAddedHandler);
                _cellController.SubscribeOnRemoved(_lifetime, CellRemoveHandler);
                _cellController.SubscribeOnUpdated(_lifetime, CellUpdateHandler);

                _marchViewController = Get<MapViewMarchController>();
                _marchViewController.SubscribeOnAdded(_lifetime, MarchAddedHandler);
                _marchViewController.SubscribeOnRemove(_lifetime, MarchRemoveHandler);
                _marchViewController.SubscribeOnUpdate(_lifetime, MarchUpdateHandler);

                // Marches that existed before the subscription would otherwise never get an
                // effect.
                foreach (var march in _marchViewController.Marches)
                    MarchAddedHandler(march);
            });
        }

        protected override void OnDispose()
        {
            // Terminate runs an action that removes the entry from _marchDefinitions, so the
            // values are copied before looping.
            foreach (var liftime in _marchDefinitions.Values.ToList())
                liftime.Terminate();

            foreach (var cell in _cells)
                DisposeCell(cell.Value);

            _marchDefinitions.Clear();
            _marchTo.Clear();
            _cells.Clear();
        }

        private void CellUpdateHandler(MapCell cell)
        {
            // A cell that stopped being a resource generator loses its effect; an update never
            // creates one.
            if (cell.Data.ObjectType != (int)KingdomCellObjectType.ResourceGenerator)
                CellRemoveHandler(cell.Point);
        }

        private void CellRemoveHandler(Point cell)
        {
            if (_cells.TryGetValue(cell, out var effectCell))
            {
                DisposeCell(effectCell);
                _cells.Remove(cell);
            }
        }

        private void CellAddedHandler(MapCell cell)
        {
            // An effect is built only when the cell has an owner and at least one march heading to
            // it belongs to a different user; only those marches are added to it.
            if (cell.ObjectType == KingdomCellObjectType.ResourceGenerator && !_cells.TryGetValue(cell.Point, out var effect))
                if (_marchTo.TryGetValue(cell.Point, out var ids) && ids.Count != 0 && ids.Any(marchId =>
                {
                    return cell.Data.CityOwnerId != null && cell.Data.CityOwnerId.Id != marchId.UserId.Id;
                }))
                {
                    var viewCell = _cellController.Get(cell.Point);
                    var cellInstance = Instantiate(cell.Point, ViewContext, viewCell);
                    foreach (var marchId in ids)
                        if (cell.Data.CityOwnerId != null && cell.Data.CityOwnerId.Id != marchId.UserId.Id)
                            cellInstance.Add(marchId);
                }
        }

        private void MarchUpdateHandler(MapViewMarchContainer march)
        {
            // Ending the old lifetime removes the march from its previous destination, and
            // re-adding it registers the march at its current one.
            if (_marchDefinitions.TryGetValue(march.March.MarchId, out var lifetimeDefinition))
                lifetimeDefinition.Terminate();

            MarchAddedHandler(march);
        }

        private void MarchRemoveHandler(MapViewMarchContainer march)
        {
            if (_marchDefinitions.TryGetValue(march.March.MarchId, out var lifetimeDefinition))
                lifetimeDefinition.Terminate();
        }

        private void MarchAddedHandler(MapViewMarchContainer march)
        {
            // Only army marches are tracked; other kinds are ignored.
            switch (march.MarchKind)
            {
                case MarchKind.ArmyMarch:
                {
                    var marchId = march.March.MarchId;
                    var to = march.March.To;
                    var toPoint = new Point(to.X, to.Y);
                    if (!_marchTo.TryGetValue(toPoint, out var marches))
                    {
                        marches = ListPool<MarchId>.Pop();
                        _marchTo[toPoint] = marches;
                    }

                    // A repeated notification for the same march is ignored.
                    if (!marches.Contains(marchId))
                    {
                        marches.Add(marchId);

                        var marchLifetimeDefinition = Lifetimes.Define(_lifetime);
                        // Undoes this registration when the march is updated or removed, or when
                        // the controller is disposed.
                        marchLifetimeDefinition.Lifetime.AddAction(() =>
                        {
                            _marchDefinitions.Remove(marchId);

                            marches.Remove(marchId);
                            // The list goes back to the pool only once no march targets this
                            // point.
                            if (marches.Count == 0)
                            {
                                _marchTo.Remove(toPoint);
                                ListPool.Push(marches);
                            }

                            // The effect at this point, if there is one, drops the march id.
                            if (_cells.TryGetValue(toPoint, out var cell))
                                cell.Remove(marchId);
                        });

                        _marchDefinitions[march.March.MarchId] = marchLifetimeDefinition;

                        // An existing effect at the destination just takes the new march.
                        if (_cells.TryGetValue(toPoint, out var effectCell))
                            effectCell.Add(marchId);
                        else
                        {
                            var viewCell = _cellController.Get(toPoint);
                            // Otherwise an effect is created only for a resource generator owned
                            // by someone other than the march's user: a march by user 5 to a
                            // generator owned by user 7 creates one, but a march to a generator
                            // owned by user 5 does not.
                            if (viewCell != null && viewCell.Data.ObjectType == (int)KingdomCellObjectType.ResourceGenerator &&
                                viewCell.Data.CityOwnerId != null && viewCell.Data.CityOwnerId.Id != marchId.UserId.Id)
                            {
                                var cellInstance = Instantiate(toPoint, ViewContext, viewCell);
                                cellInstance.Add(marchId);
                            }
                        }
                    }

                    break;
                }
            }
        }

        private static readonly global::Utils.PoolFactory<MapViewShootbackCell> CellFactory = new global::Utils.PoolFactory<MapViewShootbackCell>(() => new MapViewShootbackCell());
        /// <summary>
        /// Takes a pooled cell, fills it with the loaded prefab and registers it; callers check
        /// _cells first, because Dictionary.Add rejects an existing point.
        /// </summary>
        private MapViewShootbackCell Instantiate(Point point, MapViewContext viewContext, MapViewCell cell)
        {
            var cellInstance = CellFactory.Pop();
            cellInstance.InitializeContent(_prefab, viewContext, cell);
            _cells.Add(point, cellInstance);

            return cellInstance;
        }

        /// <summary>
        /// Every effect is disposed before it returns to the shared static pool.
        /// </summary>
        private void DisposeCell(MapViewShootbackCell cell)
        {
            cell.Dispose();
            CellFactory.Push(cell);
        }
    }
}
