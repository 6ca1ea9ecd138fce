/*
 * Shows wind effect cells over the part of the map in view. After the wind grid arrives, the
 * Effects setting decides whether a nested lifetime runs; while it does, camera moves, zooms and
 * the context load trigger at most one update per frame. Each update returns off-screen cells to a
 * shared pool and pops new cells for grid points that entered the viewport, keyed by point.
 * Turning Effects off ends the lifetime, which clears all cells and collects resources.
 */
using System.Collections.Generic;
using Map.Converters;
using Map.Objects;
using Map.View.Cells;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewWindController : MapViewController
    {
        /// <summary>
        /// Static, so this converter and the cell pool below are shared by every instance of the
        /// controller.
        /// </summary>
        private static readonly MapWindConverter _converter = new MapWindConverter();
        
        private int _lastFrame;
        private LifetimeDefinition _lifetimeDefinition;
        private static readonly PoolFactory<MapViewWindCell> Factory = new PoolFactory<MapViewWindCell>(() => new MapViewWindCell());
        private bool _initialized;
        private BitArea _area;
        private readonly Dictionary<Point, MapViewWindCell> _map = new Dictionary<Point, MapViewWindCell>();

        protected override void Initialize()
        {
            ViewContext.ViewManager.WindGridProvider.GetGridAsync(LifeTime, area =>
            {
                _area = area;
                // With no grid the settings are never watched and no cell is ever created.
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
                // _initialized stops repeated setting changes from building a second lifetime
                // while effects stay on.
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
            _lifetimeDefinition = Lifetimes.Define(LifeTime, null);
            // On termination the cells are cleared and the flags reset, so switching Effects back
            // on builds everything again.
            _lifetimeDefinition.Lifetime.AddAction(() =>
            {
                Clear();
                ViewContext.Resources.Collect();
                _lifetimeDefinition = null;
                _initialized = false;
            });

            View.SubscribeOnMove(_lifetimeDefinition.Lifetime, v =>
            {
                UpdateHandler();
            });
            View.SubscribeOnZoom(_lifetimeDefinition.Lifetime, v =>
            {
                UpdateHandler();
            });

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
            // A move and a zoom in the same frame cause only one update.
            if (Time.frameCount != _lastFrame)
            {
                _lastFrame = Time.frameCount;
                Update();
            }
        }

        protected override void OnDispose()
        {
            if (_lifetimeDefinition != null)
                _lifetimeDefinition.Terminate();
            Clear();
        }

        private void Clear()
        {
            foreach (var value in _map.Values)
            {
                value.Dispose();
                Factory.Push(value);
            }
            _map.Clear();
        }

        private void Update()
        {
            var region = View.WorldViewport.Region;
            // Off-screen keys are collected and removed after the loops, since a dictionary cannot
            // be changed while it is being enumerated.
            var cacheRemove = ListPool<Point>.Pop();
            foreach (var pair in _map)
            {
                if (!_converter.InViewport(region, pair.Key))
                {
                    pair.Value.Dispose();
                    Factory.Push(pair.Value);
                    cacheRemove.Add(pair.Key);
                }
            }
            var pregions = _converter.GetRegions(_area,region, ListPool<Point>.Pop());
            foreach (var pregion in pregions)
            {
                if (_map.ContainsKey(pregion))
                {
                    continue;
                }
                _map.Add(pregion, Instantiate(pregion));
            }
            foreach (var item in cacheRemove)
            {
                _map.Remove(item);
            }
            ListPool.Push(pregions);
            ListPool.Push(cacheRemove);
        }

        /// <summary>
        /// Reuses a pooled cell and binds it to the view context, the converter and the grid point.
        /// </summary>
        private MapViewWindCell Instantiate(Point point)
        {
            var cell = Factory.Pop();
            cell.SetContent(ViewContext, _converter, point);
            return cell;
        }
    }
}
