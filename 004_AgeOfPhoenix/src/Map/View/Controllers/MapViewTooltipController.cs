/*
 * Keeps one pooled tooltip for each view cell that MapViewCellController reports, keyed by map
 * point. Cell adds pop and fill a tooltip, removals dispose it and return it to the pool, updates
 * refill the same instance, and releases drop only its view. Localization or alliance changes
 * refresh every tooltip's content in place.
 */
using System.Collections.Generic;
using Map.Objects;
using Map.Utils;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewTooltipController : MapViewController
    {
        #region Static

        private static readonly PoolFactory<MapGUITooltip> Factory = new PoolFactory<MapGUITooltip>(() => new MapGUITooltip(), null);

        private readonly Dictionary<MapPoint, MapGUITooltip> _map = new Dictionary<MapPoint, MapGUITooltip>();

        #endregion

        /// <summary>
        /// Owns the cell and alliance subscriptions so OnDispose can end them; the localization
        /// subscription uses LifeTime instead.
        /// </summary>
        private MelteLio.StrategyX.Client.Api.Lifetimes.LifetimeDefinition _lifetime;

        protected override void Initialize()
        {
            _lifetime = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(LifeTime);

            var viewKingdomManager = Get<MapViewCellController>();
            viewKingdomManager.SubscribeOnAdd(_lifetime.Lifetime, OnCellAddedHandler);
            viewKingdomManager.SubscribeOnRemoved(_lifetime.Lifetime, OnCellRemovedHandler);
            viewKingdomManager.SubscribeOnUpdated(_lifetime.Lifetime, OnCellUpdatedHandler);
            viewKingdomManager.SubscribeOnRelease(_lifetime.Lifetime, OnCellReleasedHandler);
            Context.GameProvider.LocalizationProvider
                .SubscribeOnChanged(LifeTime, RefreshAll);
            
            Context.UserData
                .SubscribeUserAllianceChanged(_lifetime.Lifetime, RefreshAll);
        }

        private void RefreshAll()
        {
            foreach (var tooltip in _map.Values)
            {
                tooltip.UpdateContent();
            }
        }

        private void OnCellUpdatedHandler(MapCell mapCell)
        {
            // The tooltip instance is kept and refilled with the new cell data, not swapped for a
            // new one.
            if (_map.TryGetValue(mapCell.Point, out MapGUITooltip tooltip))
            {
                tooltip.Dispose();
                tooltip.SetContent(ViewContext, mapCell);
            }
        }

        private void OnCellReleasedHandler(MapPoint cell)
        {
            if (_map.TryGetValue(cell, out MapGUITooltip tooltip))
            {
                // Only the view is released; the tooltip stays mapped until the cell is removed.
                tooltip.ReleaseView();
            }
        }

        private void OnCellRemovedHandler(MapPoint cell)
        {
            Remove(cell);
        }

        private void OnCellAddedHandler(MapCell mapCell)
        {
            Add(mapCell);
        }

        private void Remove(MapPoint cell)
        {
            if (_map.TryGetValue(cell, out MapGUITooltip tooltip))
            {
                tooltip.Dispose();
                Factory.Push(tooltip);
                _map.Remove(cell);
            }
        }

        private void Add(MapCell mapCell)
        {
            var tooltip = Factory.Pop();
            tooltip.SetContent(ViewContext, mapCell);

            // Dictionary.Add throws if the point already has a tooltip, so each add must follow a
            // remove for that point.
            _map.Add(mapCell.Point, tooltip);
        }

        protected override void OnDispose()
        {
            foreach (var tooltip in _map.Values)
            {
                tooltip.Dispose();
            }

            _map.Clear();
            // Ending _lifetime stops the cell and alliance callbacks after the map is emptied.
            _lifetime.Terminate();
        }
    }
}
