/*
 * Shows tornado cells over the visible map, for regions the converter derives from a tornado grid
 * that loads asynchronously. When the effects setting is on, a lifetime definition is created that
 * re-syncs cells on camera move and zoom. Turning effects off terminates it, which returns every
 * cell to the pool and resets the state. Each sync pools cells that left the viewport and adds
 * pooled cells for new regions, keeping _map as the live set keyed by region point.
 */
using System.Collections.Generic;
using Map.Converters;
using Map.Objects;
using Map.Utils;
using Map.View.Cells;
using UnityEngine;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewTornadoController : MapViewController
    {
        #region static

        private static readonly PoolFactory<MapViewTornadoCell> Factory =
            new PoolFactory<MapViewTornadoCell>(() => new MapViewTornadoCell(), null);

        private static readonly MapTornadoConverter _converter = new MapTornadoConverter();

        #endregion

        private readonly Dictionary<Point, MapViewTornadoCell> _map =
            new Dictionary<Point, MapViewTornadoCell>();

        private int _lastFrame;
        private MelteLio.StrategyX.Client.Api.Lifetimes.LifetimeDefinition _lifetimeDefinition;
        /// <summary>
        /// True while the definition exists; it stops repeated settings changes from subscribing
        /// twice and is reset on termination.
        /// </summary>
        private bool _initialized;
        private BitArea _area;

        protected override void Initialize()
        {
            // If the grid comes back null, settings are never watched and tornadoes never appear.
            ViewContext.ViewManager.TornadoGridProvider.GetGridAsync(LifeTime, area =>
            {
                _area = area;
                if (_area != null)
                {
                    Context.GameProvider.SettingsProvider.SubscribeOnChange(LifeTime, SettingsChangeHandler);
                    SettingsChangeHandler();
                }
            });
        }

        private void SettingsChangeHandler()
        {
            if (Context.GameProvider.SettingsProvider.Effects)
            {
                if (!_initialized)
                {
                    InitializeController();
                }
            }
            else if (_lifetimeDefinition != null)
            {
                _lifetimeDefinition.Terminate();
            }
        }

        private void InitializeController()
        {
            _initialized = true;
            _lifetimeDefinition = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(LifeTime);
            // Termination clears cells, collects resources and resets both fields, so turning
            // effects on again rebuilds everything.
            _lifetimeDefinition.Lifetime.AddAction(() =>
            {
                Clear();
                ViewContext.Resources.Collect();
                _lifetimeDefinition = null;
                _initialized = false;
            });

            View.SubscribeOnMove(_lifetimeDefinition.Lifetime, v => UpdateHandler());
            View.SubscribeOnZoom(_lifetimeDefinition.Lifetime, v => UpdateHandler());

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
            // Example: a move and a zoom in the same frame 300 run Update once, because the second
            // call finds _lastFrame already equal to 300.
            if (Time.frameCount != _lastFrame)
            {
                _lastFrame = Time.frameCount;
                Update();
            }
        }

        protected override void OnDispose()
        {
            // Clear after terminating also handles the case where no definition exists; on a map
            // the termination already emptied, it loops over nothing.
            _lifetimeDefinition?.Terminate();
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
            var viewport = View.WorldViewport.Region;
            // Keys are collected and removed after the loops because the dictionary can't change
            // while it is enumerated.
            var toRemove = ListPool<Point>.Pop();
            foreach (var cell in _map)
            {
                if (!_converter.InViewport(viewport, cell.Key))
                {
                    cell.Value.Dispose();
                    Factory.Push(cell.Value);
                    toRemove.Add(cell.Key);
                }
            }

            var regions = _converter.GetRegions(_area, viewport, ListPool<Point>.Pop());
            foreach (var cell in regions)
            {
                if (!_map.ContainsKey(cell))
                {
                    _map.Add(cell, Instantiate(cell));
                }
            }

            foreach (var point in toRemove)
            {
                _map.Remove(point);
            }

            ListPool.Push<Point>(regions);
            ListPool.Push<Point>(toRemove);
        }

        private MapViewTornadoCell Instantiate(Point point)
        {
            var cell = Factory.Pop();
            cell.SetContent(ViewContext, _converter, point);
            return cell;
        }
    }
}
