/*
 * Shows snow cells over the visible part of the map, for regions the converter derives from a snow
 * grid that loads asynchronously. Once the grid arrives, settings decide whether snow runs: with
 * effects on or the map editor active, a lifetime definition is created that re-syncs cells on
 * camera move and zoom. Terminating that definition returns every cell to the pool. Each sync
 * pools cells that left the viewport and pops pooled cells for newly visible regions, so _map
 * holds the live cells keyed by region point.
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
    public class MapViewSnowController : MapViewController
    {
        #region static

        private static readonly PoolFactory<MapViewSnowCell> Factory = new PoolFactory<MapViewSnowCell>(() => new MapViewSnowCell(), null);

        private static readonly MapSnowConverter _converter = new MapSnowConverter();

        #endregion

        private readonly Dictionary<Point, MapViewSnowCell> _map =
            new Dictionary<Point, MapViewSnowCell>();
        /// <summary>
        /// Non-null only while snow is active; its termination action sets it back to null so the
        /// next enable builds a new one.
        /// </summary>
        private MelteLio.StrategyX.Client.Api.Lifetimes.LifetimeDefinition _definition;
        /// <summary>
        /// Frame number of the last sync, so several triggers within one frame cause a single
        /// Update.
        /// </summary>
        private int _lastFrame;
        private BitArea _area;

        protected override void Initialize()
        {
            base.Initialize();

            // If the grid comes back null, no settings subscription is made and snow never
            // appears.
            ViewContext.ViewManager.SnowGridProvider.GetGridAsync(LifeTime, area =>
            {
                _area = area;
                if (_area != null)
                {
                    GameContextProvider.SettingsProvider.SubscribeOnChange(LifeTime, SettingsChangeHandler);
                    SettingsChangeHandler();
                }
            });
        }

        private void SettingsChangeHandler()
        {
            if (GameContextProvider.SettingsProvider.Effects || GameContextProvider.MapEditor)
            {
                InitializeSnow();
            }
            else if (_definition != null)
            {
                _definition.Terminate();
            }
        }

        private void InitializeSnow()
        {
            // Keeps repeated settings changes while snow is on from adding duplicate move and zoom
            // subscriptions.
            if (_definition == null)
            {
                _definition = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(LifeTime);
                // Runs on termination, whether settings turned snow off or the controller's
                // LifeTime ended: pools all cells, lets resources collect and clears the field.
                _definition.Lifetime.AddAction(() =>
                {
                    Clear();
                    ViewContext.Resources.Collect();
                    _definition = null;
                });

                View.SubscribeOnMove(_definition.Lifetime, v => UpdateHandler());
                View.SubscribeOnZoom(_definition.Lifetime, v => UpdateHandler());

                if (!ViewContext.Loaded)
                {
                    SubscirbeOnContextLoaded(_definition.Lifetime, UpdateHandler);
                }
                else
                {
                    UpdateHandler();
                }
            }
        }

        private void UpdateHandler()
        {
            // Example: a move and a zoom both firing in frame 120 run Update once, because the
            // second call finds _lastFrame already set to 120.
            if (Time.frameCount != _lastFrame)
            {
                _lastFrame = Time.frameCount;
                Update();
            }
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
            // Keys are gathered here and removed after the loops because the dictionary can't
            // change while it is being enumerated.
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

        private MapViewSnowCell Instantiate(Point point)
        {
            var cell = Factory.Pop();
            cell.SetContent(ViewContext, _converter, point);
            return cell;
        }
    }
}
