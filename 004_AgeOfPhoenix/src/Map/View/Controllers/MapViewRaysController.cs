/*
 * Shows ray effect cells over the visible part of the map. After the ray grid loads
 * asynchronously, the effects setting or map editor mode switches a child lifetime on or off.
 * While that lifetime lives, each camera move or zoom refreshes a pooled set of cells keyed by
 * region point: regions now in view are added and those that left it are dropped.
 */
using Map.Converters;
using Map.Objects;
using Map.Utils;
using Map.View.Cells;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using System;
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewRaysController : MapViewController
    {
        private static readonly PoolFactory<MapViewRayCell> Factory = new PoolFactory<MapViewRayCell>(() => new MapViewRayCell(), null); 
        private static readonly MapRayConverter _converter = new MapRayConverter();

        private readonly Dictionary<Point, MapViewRayCell> _map = new Dictionary<Point, MapViewRayCell>();

        /// <summary>
        /// Non-null while ray cells are enabled; its end action resets it to null.
        /// </summary>
        private LifetimeDefinition _definition;
        /// <summary>
        /// Frame of the last refresh, so several move and zoom events in one frame cause a single
        /// refresh.
        /// </summary>
        private Int32 _lastFrame;

        private BitArea _area;

        protected override void Initialize()
        {
            base.Initialize();

            ViewContext.ViewManager.RayGridProvider.GetGridAsync(LifeTime, data =>
            {
                _area = data;
                // A null grid leaves the feature off, with no settings subscription and no cells.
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
            // Enable calls made while the feature is already on do nothing.
            if (_definition == null)
            {
                _definition = Lifetimes.Define(LifeTime, null);

                // Runs when the setting turns off or the controller's lifetime ends: it releases
                // every cell, collects resources and clears _definition so a later enable starts
                // over.
                _definition.Lifetime.AddAction(() =>
                {
                    Clear();

                    ViewContext.Resources.Collect();
                    _definition = null;
                });
                View.SubscribeOnMove(_definition.Lifetime, v => UpdateHandler());
                View.SubscribeOnZoom(_definition.Lifetime, v => UpdateHandler());

                // Defers the first refresh until the view context has loaded.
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
            if (Time.frameCount != _lastFrame)
            {
                _lastFrame = Time.frameCount;
                Update();
            }
        }

        private void Clear()
        {
            foreach (var item in _map.Values)
            {
                item.Dispose();
                Factory.Push(item);
            }
            _map.Clear();
        }

        /// <summary>
        /// Cells outside the viewport region are released first, and their keys are dropped after
        /// the loop because the dictionary cannot change during enumeration. Then each region the
        /// converter reports for the ray grid and viewport gets a cell if it has none yet.
        /// </summary>
        private void Update()
        {
            var region = View.WorldViewport.Region;
            var toRemove = ListPool<Point>.Pop();

            foreach (var item in _map)
            {
                if (!_converter.InViewport(region, item.Key))
                {
                    item.Value.Dispose();
                    Factory.Push(item.Value);
                    toRemove.Add(item.Key);
                }
            }

            var points = _converter.GetRegions(_area, region, ListPool<Point>.Pop());
            foreach (var point in points)
            {
                if (!_map.ContainsKey(point))
                {
                    _map.Add(point, Instantiate(point));
                }
            }

            foreach (var point in toRemove)
            {
                _map.Remove(point);
            }
            points.Push();
            toRemove.Push();
        }

        private MapViewRayCell Instantiate(Point point)
        {
            var cell = Factory.Pop();
            cell.SetContent(ViewContext, _converter, point);
            return cell;
        }
    }
}
