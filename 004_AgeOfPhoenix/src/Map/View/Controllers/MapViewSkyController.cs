/*
 * Keeps sky cells for the map regions in the current viewport while the Effects setting is on.
 * Turning the setting on builds a child lifetime that drives updates from camera move and zoom.
 * Turning it off terminates that lifetime, and its action disposes every cell, collects resources
 * and resets the flags, so a later switch-on starts fresh. Cells are pooled MapViewSkyCell
 * instances keyed by region point, and MapSkyConverter decides which regions are visible.
 */
namespace Map.View.Controllers
{
    using System.Collections.Generic;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using Converters;
    using Objects;
    using UnityEngine;
    using Utils;
    using View.Cells;

    public class MapViewSkyController : MapViewController
    {
        private readonly Dictionary<MapPoint, MapViewSkyCell> _map = new Dictionary<MapPoint, MapViewSkyCell>();
        /// <summary>
        /// Frame number of the last Update, used so Update runs at most once per frame.
        /// </summary>
        private int _lastFrame;
        private LifetimeDefinition _lifetimeDefinition;
        private bool _initialized;

        private static readonly global::Utils.PoolFactory<MapViewSkyCell> Factory = new global::Utils.PoolFactory<MapViewSkyCell>(() => new MapViewSkyCell());

        private static readonly MapSkyConverter _converter = new MapSkyConverter();

        protected override void Initialize()
        {
            Context.GameProvider.SettingsProvider.SubscribeOnChange(LifeTime, SettingsChangeHandler);
            SettingsChangeHandler();
        }

        private void SettingsChangeHandler()
        {
            if (Context.GameProvider.SettingsProvider.Effects)
            {
                // Repeated change events while the sky is already enabled do nothing.
                if(!_initialized)
                    InitializeSky();
            }
            else
                _lifetimeDefinition?.Terminate();
        }

        private void InitializeSky()
        {
            _initialized = true;
            _lifetimeDefinition = Lifetimes.Define(LifeTime);
            _lifetimeDefinition.Lifetime.AddAction(() =>
            {
                Clear();
                ViewContext.Resources.Collect();
                _lifetimeDefinition = null;    
                _initialized = false;
            });

            View.SubscribeOnMove(_lifetimeDefinition.Lifetime, v => UpdateHandler());
            View.SubscribeOnZoom(_lifetimeDefinition.Lifetime, v => UpdateHandler());

            // Before the view context has loaded, the first update waits for its loaded event.
            if (!ViewContext.Loaded)
            {
                SubscirbeOnContextLoaded(_lifetimeDefinition.Lifetime, UpdateHandler);
            }
            else
            {
                UpdateHandler();
            }
        }

        private void UpdateHandler()
        {
            // A move and a zoom in the same frame cause a single Update.
            if (Time.frameCount != _lastFrame)
            {
                _lastFrame = Time.frameCount;
                Update();
            }
        }

        protected override void OnDispose()
        {
            _lifetimeDefinition?.Terminate();
            // Also clears the cells when no sky lifetime was ever defined.
            Clear();
        }

        private void Clear()
        {
            foreach (var cell in _map.Values)
            {
                cell.Dispose();
                Factory.Push(cell);
            }

            _map.Clear();
        }

        private void Update()
        {
            var rect = View.WorldViewport.Region;
            var clearablePoints = ListPool<MapPoint>.Pop();

            // Cells outside the viewport are disposed now but removed from _map only after the
            // loop, since the dictionary can't change while it is being enumerated.
            foreach (var cell in _map)
                if (!_converter.InViewport(rect, cell.Key))
                {
                    cell.Value.Dispose();
                    Factory.Push(cell.Value);
                    clearablePoints.Add(cell.Key);
                }

            var viewableRegions = _converter.GetRegions(rect, ListPool<Point>.Pop());

            // Only regions that have no cell yet get a new one.
            foreach (var region in viewableRegions)
                if (!_map.ContainsKey(region))
                    _map.Add(region, Instantiate(region));

            foreach (var region in clearablePoints) 
                _map.Remove(region);

            ListPool.Push(viewableRegions);
            ListPool.Push(clearablePoints);
        }

        private MapViewSkyCell Instantiate(MapPoint point)
        {
            var cell = Factory.Pop();
            cell.SetContent(ViewContext, _converter, point);

            return cell;
        }
    }
}
