/*
 * Draws background tiles for the part of the background grid that the camera's world viewport
 * covers. Update runs on each camera move and once the context loads. It releases tiles that left
 * the viewport, collects grid cells now inside it, and instantiates a pooled prefab for each one
 * not yet shown, keyed by point in _views. One prefab pool is built per id from the view's
 * background prefab list, and a tile's id in the background array selects the pool that creates
 * it. Released tiles that their pool does not report as instantiated go to the transform
 * provider's pool after new tiles are placed.
 */
using System.Collections.Generic;
using Map.Objects;
using Map.View.Cells;
using Map.View.Components;
using UnityEngine;
using Utils;

namespace Map.View.Controllers
{

    public class MapViewBackgroundController : MapViewController
    {

        /// <summary>
        /// ReleaseInstance, IsInstantiated and Instantiate all look up by id, so an id with no pool
        /// throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, PrefabPoolFactory<MapBackgroundCellPrefab>> _prefabs = new Dictionary<string, PrefabPoolFactory<MapBackgroundCellPrefab>>();
        private readonly Dictionary<Point, MapBackgroundCellPrefab> _views = new Dictionary<Point, MapBackgroundCellPrefab>();
        /// <summary>
        /// Indexed [x, y]; its dimensions set _maxX and _maxY, the bounds GetArea checks.
        /// </summary>
        private Map.Objects.MapBackgroundCell[,] _backgrounds;
        private Map.Converters.MapBackgroundConverter _converter;
        private int _maxX;
        private int _maxY;
        /// <summary>
        /// Reused scratch region and point, so GetArea does not allocate them on each call.
        /// </summary>
        private Region _helpRegion = new Region();
        private Point _helpPoint = new Point();

        protected override void Initialize()
        {
            // Clears pools left from an earlier initialization before rebuilding them.
            DisposePrefabs();
            foreach (var prefab in View.BackgroundPrefabs)
            {
                // Uses indexer assignment, so a later prefab with a duplicate id replaces the
                // earlier pool instead of throwing.
                _prefabs[prefab.Id] = new PrefabPoolFactory<MapBackgroundCellPrefab>(prefab);
            }
            _converter = ViewContext.BackgroundConverter;
            View.SubscribeOnMove(LifeTime, CameraMoveHandler);
            _backgrounds = Context.GameProvider.BackgroundProvider.GetBackgrounds();
            _maxX = _backgrounds.GetLength(0);
            _maxY = _backgrounds.GetLength(1);
            SubscirbeOnContextLoaded(LifeTime, Update);
        }

        private void DisposePrefabs()
        {
            foreach (var prefab in _prefabs.Values)
            {
                prefab.Dispose();
            }
            _prefabs.Clear();
        }

        protected override void OnDispose()
        {
            _views.Clear();
            DisposePrefabs();
        }

        private void CameraMoveHandler(Vector3 position)
        {
            Update();
        }

        private void Update()
        {
            var viewport = View.WorldViewport;
            // With an empty viewport nothing is released or created.
            if (!viewport.IsEmpty)
            {
                // Released tiles are removed from _views in a second loop, because changing the
                // dictionary while enumerating it would throw.
                var toDispose = ListPool<MapBackgroundCellPrefab>.Pop();
                foreach (var cell in _views.Values)
                {
                    if (!_converter.InViewport(cell.Point, viewport))
                    {
                        toDispose.Add(cell);
                        ReleaseInstance(cell);
                    }
                }

                foreach (var cell in toDispose)
                {
                    _views.Remove(cell.Point);
                }
                var area = GetArea(viewport, ListPool<MapBackgroundCell>.Pop());

                foreach (var point in area)
                {
                    if (!_views.ContainsKey(point.Point))
                    {
                        var instance = Instantiate(point);
                        _views.Add(point.Point, instance);
                    }
                }

                // This check runs after new tiles are placed, so only released instances that the
                // pool does not report as instantiated at that point are handed to the transform
                // pool.
                foreach (var cell in toDispose)
                {
                    if (!IsInstantiated(cell))
                    {
                        ViewContext.TransformProvider.AddToPool(cell.transform);
                    }
                }

                ListPool.Push(toDispose);
                ListPool.Push(area);
            }
        }

        /// <summary>
        /// Appends to result without clearing it. It maps three viewport corners to grid
        /// coordinates, scans the padded region, and keeps cells that pass InViewport and lie
        /// within the array bounds.
        /// </summary>
        private List<MapBackgroundCell> GetArea(WorldViewport viewport, List<MapBackgroundCell> result = null)
        {
            if (result == null)
            {
                result = new List<MapBackgroundCell>();
            }

            var topLeft = _converter.ToMap(viewport.TopLeft);
            var topRight = _converter.ToMap(viewport.TopRight);
            var bottomLeft = _converter.ToMap(viewport.BottomLeft);
            // The region reaches one cell before the top-left corner and two past the right edge.
            // The height likewise spans from one row above the top edge to two past the bottom. Each cell
            // in the region is still filtered by InViewport.
            _helpRegion.SetTo(topLeft.x - 1, topLeft.y - 1, topRight.x + 2 - (topLeft.x - 1), bottomLeft.y + 2 - (topLeft.y - 1));

            // Both loops use <=. For example, with topLeft (5,5), topRight.x 9 and bottomLeft.y 8,
            // the region is x 4, y 4, width 7 and height 6, so x runs 4..11 and y runs 4..10.
            for (int i = 0; i <= _helpRegion.width; i++)
            {
                for (int j = 0; j <= _helpRegion.height; j++)
                {
                    _helpPoint.SetTo(i + _helpRegion.x, j + _helpRegion.y);
                    if (_converter.InViewport(_helpPoint, viewport))
                    {
                        // The padding can step off the array, for example x = -1 at the left map
                        // edge; such points are skipped rather than indexed.
                        if (_helpPoint.x < 0 || _helpPoint.x >= _maxX || _helpPoint.y < 0 || _helpPoint.y >= _maxY)
                        {
                            continue;
                        }
                        result.Add(_backgrounds[_helpPoint.x, _helpPoint.y]);
                    }
                }
            }
            return result;
        }

        private void ReleaseInstance(MapBackgroundCellPrefab instance)
        {
            var prefab = _prefabs[instance.Id];
            prefab.Release(instance);
        }

        private bool IsInstantiated(MapBackgroundCellPrefab instance)
        {
            var prefab = _prefabs[instance.Id];
            return prefab.IsInstantiated(instance);
        }

        private MapBackgroundCellPrefab Instantiate(MapBackgroundCell point)
        {
            // The prefab id is read from the background array at the cell's point, not from the
            // passed cell object.
            var id = _backgrounds[point.Point.x, point.Point.y].Id;
            var prefab = _prefabs[id];
            var result = prefab.Instantiate(ViewContext.TransformProvider.BackgruoundsTransform);
            result.Point = point.Point;
            // The tile is placed with the same converter that InViewport uses later to decide when
            // to release it.
            result.transform.localPosition = _converter.ToWorld(point.Point);
            return result;
        }
    }
}
