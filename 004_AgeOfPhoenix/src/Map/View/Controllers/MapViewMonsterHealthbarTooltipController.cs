/*
 * Shows health bar tooltips over monster cells. It follows the cell controller's add, update,
 * remove and release signals and keeps one pooled tooltip per map point. A tooltip is created only
 * when the cell holds a monster and its cell view exists.
 */
using System.Collections.Generic;
using Map.Objects;
using Map.Utils;
using Map.View.Cells;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewMonsterHealthbarTooltipController : MapViewController
    {
        private static readonly PoolFactory<MapMonsterHealthbarGUITooltip> Factory = new PoolFactory<MapMonsterHealthbarGUITooltip>(() => new MapMonsterHealthbarGUITooltip(), null); 
        private readonly Dictionary<MapPoint, MapMonsterHealthbarGUITooltip> _map = new Dictionary<MapPoint, MapMonsterHealthbarGUITooltip>();

        /// <summary>
        /// Child lifetime that holds the cell controller subscriptions; terminated on dispose so no
        /// handler runs afterwards.
        /// </summary>
        private LifetimeDefinition _lifetime;
        private MapViewCellController _cellController;

        protected override void Initialize()
        {
            _lifetime = Lifetimes.Define(LifeTime, null);
            _cellController = this.Get<MapViewCellController>();
            _cellController.SubscribeOnAdd(_lifetime.Lifetime, OnCellAddedHandler);

            _cellController.SubscribeOnRemoved(_lifetime.Lifetime, OnCellRemovedHandler);
            _cellController.SubscribeOnUpdated(_lifetime.Lifetime, OnCellUpdatedHandler);
            _cellController.SubscribeOnRelease(_lifetime.Lifetime, OnCellReleasedHandler);
        }

        /// <summary>
        /// Only points that already have a tooltip are handled. The tooltip is refilled in place,
        /// or removed when the cell view is gone or the cell no longer holds a monster.
        /// </summary>
        private void OnCellUpdatedHandler(MapCell mapCell)
        {
            MapMonsterHealthbarGUITooltip tooltip;
            if (_map.TryGetValue(mapCell.Point, out tooltip))
            {
                MapViewCell view = this._cellController.Get(mapCell.Point);
                if (view != null && mapCell.ObjectType == KingdomCellObjectType.Monster)
                {
                    tooltip.Dispose();
                    tooltip.SetContent(view, ViewContext, mapCell);
                }
                else
                {
                    Remove(mapCell.Point);
                }
            }
        }

        /// <summary>
        /// Only the view is released; the tooltip stays mapped for later updates or removal.
        /// </summary>
        private void OnCellReleasedHandler(MapPoint cell)
        {
            MapMonsterHealthbarGUITooltip tooltip;
            if (_map.TryGetValue(cell, out tooltip))
            {
                tooltip.ReleaseView();
            }
        }

        private void OnCellRemovedHandler(MapPoint cell)
        {
            Remove(cell);
        }

        private void OnCellAddedHandler(MapCell mapCell)
        {
            if (mapCell.ObjectType == KingdomCellObjectType.Monster)
            {
                Add(mapCell);
            }
        }

        private void Remove(MapPoint cell)
        {
            MapMonsterHealthbarGUITooltip tooltip;
            if (_map.TryGetValue(cell, out tooltip))
            {
                tooltip.Dispose();
                Factory.Push(tooltip);

                _map.Remove(cell);
            }
        }

        /// <summary>
        /// With no cell view yet, no tooltip is made for the cell.
        /// </summary>
        private void Add(MapCell mapCell)
        {
            var view = _cellController.Get(mapCell.Point);
            if (view != null)
            {
                var tooltip = Factory.Pop();
                tooltip.SetContent(view, ViewContext, mapCell);
                _map.Add(mapCell.Point, tooltip);
            }
        }

        /// <summary>
        /// Disposes every tooltip, empties the map, then ends the subscriptions.
        /// </summary>
        protected override void OnDispose()
        {
            foreach (var step in _map.Values)
            {
                step.Dispose();
            }
            _map.Clear();
            _lifetime.Terminate();
        }
    }
}
