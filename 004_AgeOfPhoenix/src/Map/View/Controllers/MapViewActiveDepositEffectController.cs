/*
 * Keeps one pooled effect view on each visible resource-generator cell that currently has a march
 * id. It listens to the cell controller's add, remove and update signals. Add creates a view,
 * remove returns it to the shared pool, and update decides which of the two applies when a march
 * id appears or disappears. Views are keyed by cell point in _map, and each one is disposed and
 * pooled when the controller is disposed.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.View.Cells;
using Utils;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using System.Collections.Generic;

namespace Map.View.Controllers
{
    public class MapViewActiveDepositEffectController : MapViewController
    {

        /// <summary>
        /// Static, so pooled view objects are shared by every instance of this controller.
        /// </summary>
        private static readonly PoolFactory<MapViewActiveDepositCell> Factory = new PoolFactory<MapViewActiveDepositCell>(() => new MapViewActiveDepositCell());

        private readonly Dictionary<Point, MapViewActiveDepositCell> _map = new Dictionary<Point, MapViewActiveDepositCell>();

        protected override void Initialize()
        {
            var cells = Get<MapViewCellController>();
            cells.SubscribeOnAdd(LifeTime, AddHanlder);
            cells.SubscribeOnRemoved(LifeTime, RemoveHandler);
            cells.SubscribeOnUpdated(LifeTime, UpdateHandler);
        }

        protected override void OnDispose()
        {
            foreach (var view in _map.Values)
            {
                view.Dispose();
                Factory.Push(view);
            }
            _map.Clear();
        }

        private void UpdateHandler(Objects.MapCell cell)
        {
            if (cell.ObjectType == KingdomCellObjectType.ResourceGenerator)
            {
                // The ContainsKey check keeps AddHanlder from throwing on a duplicate key when a
                // cell that already shows an effect is updated again.
                if (cell.Data.MarchId != null && !_map.ContainsKey(cell.Point))
                {
                    AddHanlder(cell);
                }
                else if (cell.Data.MarchId == null)
                {
                    // RemoveHandler does nothing when no view is stored, so updates on generators
                    // that never had a march are harmless.
                    RemoveHandler((MapPoint)cell.Point);
                }
            }
        }

        private void RemoveHandler(MapPoint position)
        {
            if (_map.TryGetValue((Point)position, out var view))
            {
                view.Dispose();
                Factory.Push(view);
                _map.Remove((Point)position);
            }
        }

        private void AddHanlder(Objects.MapCell cell)
        {
            // AddHanlder is also the direct target of the add signal, so it repeats the generator
            // and march filter itself.
            if (cell.ObjectType == KingdomCellObjectType.ResourceGenerator && cell.Data.MarchId != null)
            {
                var view = Factory.Pop();
                view.SetContent(ViewContext, ViewContext.EffectsPrefabPathProvider.GetActiveDepositPrefabPath(), cell.Point);
                _map.Add(cell.Point, view);
            }
        }
    }
}
