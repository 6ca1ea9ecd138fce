/*
 * Holds the decor grid of the map view: a two-dimensional array of DecorCell filled asynchronously
 * from the decor provider. A decor object with offsets covers several cells: its root cell carries
 * prefab, rotation and offsets, and each other covered cell points back to the root through
 * Parent. Add and Remove keep that root and child layout consistent, clearing a whole footprint at
 * once and firing the added or removed signal with the root. Most queries read the array directly,
 * so they need the grid to have loaded; Loaded turns true and the loaded signal fires once the
 * provider answers.
 */
using Map.Converters;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using System.Collections.Generic;
using System;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewGridDecorController : MapViewController
    {
        private Signal<DecorCell> _onAdded;
        private Signal<MapPoint> _onRemoved;
        private Signal _onLoaded;

        /// <summary>
        /// Null until the provider answers and again after dispose; indexed [x, y], with x along
        /// the width.
        /// </summary>
        private DecorCell[,] _map;

        protected override void Initialize()
        {
            _onAdded = new Signal<DecorCell>(LifeTime);
            _onRemoved = new Signal<MapPoint>(LifeTime);
            _onLoaded = new Signal(LifeTime);

            // A null grid from the provider yields an empty grid of the map size, so after loading
            // the array is non-null either way.
            Context.GameProvider.DecorProvider.GetGrid().Then((data) =>
            {
                if (data == null)
                {
                    var size = Context.GameProvider.MapSize;
                    _map = new DecorCell[size.Width, size.Height];
                }
                else
                {
                    _map = data;
                }
                _onLoaded.Fire();
            });
        }

        protected override void OnDispose()
        {
            _map = null;
        }

        public bool Loaded
        {
            get { return _map != null; }
        }

        public MapSize Size
        {
            // Reads the array dimensions, so it needs the grid loaded; Add and Remove use it for
            // their bounds checks.
            get { return new MapSize(_map.GetLength(0), _map.GetLength(1)); }
        }

        public void SubscribeOnAdded(Lifetime lifetime, Action<DecorCell> listener)
        {
            _onAdded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRemoved(Lifetime lifetime, Action<MapPoint> listener)
        {
            _onRemoved.Subscribe(lifetime, listener);
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action listener)
        {
            _onLoaded.Subscribe(lifetime, listener);
        }

        public DecorCell Get(MapPoint position)
        {
            return Get(position.x, position.y);
        }

        /// <summary>
        /// The predicate fills the list itself and is given this controller to query; passing a
        /// list lets callers reuse one, otherwise a new list is made.
        /// </summary>
        public List<DecorCell> Get(Action<MapViewGridDecorController, List<DecorCell>> predicate, List<DecorCell> result = null)
        {
            if (result == null)
                result = new List<DecorCell>();

            predicate.Invoke(this, result);
            return result;
        }

        /// <summary>
        /// Returns null when the grid is not loaded or the point lies outside it; the indexer below
        /// does neither check.
        /// </summary>
        public DecorCell Get(int x, int y)
        {
            if (_map != null)
            {
                if (x >= 0 && x < _map.GetLength(0) && y >= 0 && y < _map.GetLength(1))
                    return _map[x, y];
            }

            return null;
        }

        public DecorCell this[int x, int y]
        {
            get
            {
                return _map[x, y];
            }
        }

        /// <summary>
        /// Collects root and child cells alike and skips empty slots; foreach over the 2D array
        /// visits cells with y varying fastest.
        /// </summary>
        public DecorCell[] ToArray()
        {
            var result = new List<DecorCell>();

            foreach (var cell in _map)
            {
                if (cell != null)
                    result.Add(cell);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Walks area-relative offsets and adds the area origin, so an area at X=2, Y=3 with
        /// Width=2 and Height=1 reads cells (2,3) and (3,3); the area must lie inside the grid.
        /// </summary>
        public IEnumerable<DecorCell> GetArea(MapArea area, List<DecorCell> result = null)
        {
            if (result == null)
                result = new List<DecorCell>();

            for (var i = 0; i < area.Width; i++)
            {
                for (var j = 0; j < area.Height; j++)
                {
                    var x = i + area.X;
                    var y = j + area.Y;
                    var cell = _map[x, y];
                    if (cell != null)
                    {
                        result.Add(cell);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Switching a child to its parent first means removing any covered cell removes the whole
        /// object, and the removed signal carries the root position. Points outside the grid and
        /// empty cells are ignored.
        /// </summary>
        public void Remove(Point position)
        {
            if (Size.Contains(position))
            {
                var cell = _map[position.x, position.y];
                if (cell != null)
                {
                    if (cell.HasParent)
                        cell = cell.Parent;

                    if (cell.Offset != null)
                    {
                        // Pooled list, returned with Push once the footprint is cleared.
                        var points = ListPool<Point>.Pop();
                        foreach (var point in MapConverter.GetPositions(cell.Position, cell.Offset, points))
                        {
                            _map[point.x, point.y] = null;
                        }
                        points.Push();
                    }
                    _map[cell.X, cell.Y] = null;
                    _onRemoved.Fire(cell.Position);
                }
            }
        }

        /// <summary>
        /// Nothing changes unless the position and every footprint point lie inside the grid.
        /// </summary>
        public void Add(Point position, string prefabPath, float rotation, Point[] offsets)
        {
            if (Size.Contains(position))
            {
                if (offsets != null)
                {
                    foreach (Point point in MapConverter.GetPositions(position, offsets))
                    {
                        if (!Size.Contains(point))
                        {
                            return;
                        }
                    }

                    var points = MapConverter.GetPositions(position, offsets, ListPool<Point>.Pop());
                    // Distinct root positions of objects already under the footprint; each is
                    // removed whole, so no object is left partly overwritten.
                    var parents = ListPool<Point>.Pop();
                    foreach (var point in points)
                    {
                        var cell = _map[point.x, point.y];
                        if (cell != null)
                        {
                            if (!parents.Contains(cell.RootPosition))
                                parents.Add(cell.RootPosition);
                        }
                    }

                    foreach (var parent in parents)
                    {
                        Remove(parent);
                    }
                    parents.Push();
                    points.Push();
                }

                // If the position holds a different prefab, that object is removed and nothing is
                // placed. If it holds the same prefab, it is removed and placed again with the new
                // rotation and offsets.
                var result = _map[position.x, position.y];
                if (result != null)
                {
                    if (result.Prefab != prefabPath && !result.HasParent ||
                        result.HasParent && result.Parent.Prefab != prefabPath)
                    {
                        Remove(position);
                        return;
                    }
                    Remove(position);
                }

                result = new DecorCell()
                {
                    X = position.x,
                    Y = position.y,
                    Prefab = prefabPath,
                    Rotation = rotation,
                    Offset = offsets,
                };

                // Every footprint point except the position itself gets a child cell pointing at
                // the new root.
                if (offsets != null)
                {
                    var points = MapConverter.GetPositions(position, offsets, ListPool<Point>.Pop());
                    foreach (var point in points)
                    {
                        if (point != position)
                            _map[point.x, point.y] = new DecorCell()
                            {
                                X = point.x,
                                Y = point.y,
                                Parent = result
                            };
                    }
                    points.Push();
                }

                // The root is written after its child cells, and the added signal then fires with
                // it.
                _map[position.x, position.y] = result;
                _onAdded.Fire(result);
            }
        }

        /// <summary>
        /// Goes through Remove so a removed signal fires once per object; child cells cleared
        /// together with their root are already null when the loop reaches them.
        /// </summary>
        public void RemoveAll()
        {
            for (var i = 0; i < _map.GetLength(0); i++)
            {
                for (var j = 0; j < _map.GetLength(1); j++)
                {
                    var cell = _map[i, j];
                    if (cell != null)
                    {
                        Remove(new Point(i, j));
                    }
                }
            }

            Clear();
        }

        /// <summary>
        /// Empties the array without firing any signal.
        /// </summary>
        public void Clear()
        {
            Array.Clear(_map, 0, _map.Length);
        }
    }
}
