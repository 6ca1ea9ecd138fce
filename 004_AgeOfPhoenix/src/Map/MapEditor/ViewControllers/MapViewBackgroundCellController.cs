/*
 * Builds and manages the editor's background tiles, giving each cell of the provider's background
 * grid a MapBackgroundCellSelectPrefab view placed through the background converter. Initialize
 * indexes the prefabs by Id, links the history to the brush provider's undo and redo flags,
 * subscribes to the randomize, save and cross-decor commands, then creates views from saved data.
 * Randomize and cross-decor removal are recorded in MapEditorHistory as paired do and undo actions
 * built from snapshots. Save turns the current views back into a grid for the writer. The views
 * list is the shared state that every path rebuilds from scratch.
 */
using System.Linq;
using Map.Objects;
using Map.Providers;
using Map.View;
using Map.View.Components;
using Map.View.Controllers;
using UnityEngine;
using Utils;

namespace Map.MapEditor.ViewControllers
{
    public class MapViewBackgroundCellController : MapViewController
    {
        /// <summary>
        /// Background prefabs keyed by Id; a lookup with a saved or snapshot Id that is missing
        /// here throws.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, MapBackgroundCellPrefab> _prefabs = new System.Collections.Generic.Dictionary<string, MapBackgroundCellPrefab>();
        /// <summary>
        /// Live tile views; every rebuild disposes all of them before filling the list again.
        /// </summary>
        private readonly System.Collections.Generic.List<MapBackgroundCellSelectPrefab> _views = new System.Collections.Generic.List<MapBackgroundCellSelectPrefab>();

        /// <summary>
        /// Saved grid from the background provider, assigned only in Initialize. It fixes the
        /// dimensions used by Save, and Randomize leaves it unchanged, so Update restores the saved
        /// layout.
        /// </summary>
        private MapBackgroundCell[,] _backgrounds;
        private Converters.MapBackgroundConverter _backgroundConverter;
        private Converters.MapConverter _mapConverter;
        private MapViewGridDecorController _decorController;
        private MapGridLockCellsController _lockCellsController;
        private MapEditorHistory _history;

        protected override void Initialize()
        {
            // Cleared first so a second Initialize does not keep prefabs from an earlier call;
            // with duplicate Ids the last prefab in View.BackgroundPrefabs wins.
            DisposePrefabs();
            foreach (var item in View.BackgroundPrefabs)
            {
                _prefabs[item.Id] = item;
            }
            _mapConverter = Converter;
            _decorController = Get<MapViewGridDecorController>();
            _lockCellsController = Get<MapGridLockCellsController>();

            var brushProvider = Context.GameProvider.Get<MapUnityBrushProvider>();
            _history = MapEditorHistory.Get(Context);
            // Keeps the brush provider's HasUndo and HasRedo in step with the history after every
            // change.
            _history.Change += () =>
            {
                brushProvider.HasRedo = _history.CanRedo;
                brushProvider.HasUndo = _history.CanUndo;
            };
            // The history is disposed together with this controller's lifetime.
            LifeTime.AddAction(_history.Dispose);
            brushProvider.HistoryManager = _history;
            brushProvider.SubscribeOnBackgroundRandomize(LifeTime, () =>
            {
                // Undo
                var originalViews = _views
                   .Select(s => new MapBackgroundCell
                        {
                            Id = s.Name,
                            Point = s.Point
                        })
                   .ToArray();

                // Randomize runs before the history entry is recorded. The snapshots on either
                // side store only each view's Name as Id and its Point, so replaying them never
                // draws new random values.
                Randomize();

                // Redo
                var randomViews = _views
                   .Select(s => new MapBackgroundCell
                        {
                            Id = s.Name,
                            Point = s.Point
                        })
                   .ToArray();

                // Both actions throw away the current views and rebuild them from one snapshot.
                // Redo therefore gives the same random layout and undo the earlier one, whatever
                // state the views are in.
                _history.Execute(() =>
                {
                    foreach (var item in _views)
                    {
                        item.Dispose();
                    }

                    _views.Clear();
                    foreach (var item in randomViews)
                    {
                        _views.Add(InstantiateById(item));
                    }
                }, () =>
                {
                    foreach (var item in _views)
                    {
                        item.Dispose();
                    }

                    _views.Clear();
                    foreach (var item in originalViews)
                    {
                        _views.Add(InstantiateById(item));
                    }
                }, "randomize background");
            });
            brushProvider.SubscribeOnBackgroundSaveData(LifeTime, Save);
            brushProvider.SubscribeOnRemoveCrossDecor(LifeTime, () =>
            {
                // Snapshot of the decor cells taken before anything is removed; both history
                // actions rebuild the decor from it.
                var originalViews = _decorController.ToArray();
                // The do action first restores the snapshot and only then removes crossing decor,
                // so a redo after an undo starts from the same state as the first run.
                _history.Execute(() =>
                {
                    _decorController.RemoveAll();
                    foreach (var cell in originalViews)
                    {
                        _decorController.Add(cell.RootPosition, cell.Root.Prefab, cell.Root.Rotation, cell.Root.Offset);
                    }

                    RemoveCrossDecor();
                }, () =>
                {
                    _decorController.RemoveAll();
                    foreach (var cell in originalViews)
                    {
                        _decorController.Add(cell.RootPosition, cell.Root.Prefab, cell.Root.Rotation, cell.Root.Offset);
                    }
                }, "remove cross decor");
            });
            // The converter and the saved grid are fetched last, and Update must come after them
            // because it reads both to place the first views.
            _backgroundConverter = ViewContext.BackgroundConverter;
            _backgrounds = Context.GameProvider.BackgroundProvider.GetBackgrounds();
            Update();
        }

        private void RemoveCrossDecor()
        {
            // Does nothing until the decor controller reports Loaded.
            if (_decorController.Loaded)
            {
                var mapSize = Context.GameProvider.MapSize;
                var minThreahold = 0.9f;
                var width = 100;
                var height = 100;
                var multiplyer = 10;
                foreach (var item in _views)
                {
                    var localPosition = item.transform.localPosition;
                    // Only views with x at or above zero and z at or below zero are considered;
                    // the others are skipped.
                    if (localPosition.x < 0 || localPosition.z > 0)
                    {
                        continue;
                    }

                    string name;
                    // TryGetValue leaves name null when the prefab Id has no entry, and such views
                    // are skipped.
                    MapBackgroundProvider.AssetLake.TryGetValue(item.Prefab.Id, out name);
                    if (!string.IsNullOrEmpty(name))
                    {
                        Texture2D backroundDecorMask = null;
                        if (backroundDecorMask != null)
                        {
                            var w = width * multiplyer;
                            var h = height * multiplyer;
                            for (int i = 0; i < w; i++)
                            {
                                for (int j = 0; j < h; j++)
                                {

                                    var x = i / ((float)w);
                                    var y = 1 - j / ((float)h);
                                    var max = backroundDecorMask.GetPixelBilinear(x, y).maxColorComponent;
                                    var realX = (1 - x) * width;
                                    var realY = y * height;

                                    var wx = localPosition.x + realX;
                                    var wy = localPosition.z - realY;
                                    if (max >= minThreahold)
                                    {
                                        var point = _mapConverter.WorldToMap(new Vector3(wx, 0, wy));
                                        if (point.x < mapSize.Width && point.y < mapSize.Height)
                                        {
                                            try
                                            {
                                                _decorController.Remove((Point)point);
                                                _lockCellsController.Lock(point);
                                            }
                                            catch (System.Exception e)
                                            {
                                                Debug.Log(e);
                                                throw;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        private void Save(IMapBackgroundWriteData writable)
        {
            // Creates a fresh grid the size of the saved one, and each view writes its cell at its
            // own Point. Positions without a view stay null, and a Point outside the saved size
            // throws. Because this reads the views, a randomized layout is what gets saved.
            var backgrounds = new MapBackgroundCell[_backgrounds.GetLength(0), _backgrounds.GetLength(1)];
            foreach (var item in _views)
            {
                backgrounds[item.Point.x, item.Point.y] = new MapBackgroundCell
                {
                    Id = item.Name,
                    Point = item.Point
                };    
            }
            writable.Write(backgrounds);
        }

        private void DisposePrefabs()
        {
            _prefabs.Clear();
        }

        /// <summary>
        /// Disposes every view and clears the prefab index; the history is disposed through the
        /// lifetime action added in Initialize.
        /// </summary>
        protected override void OnDispose()
        {
            foreach (var item in _views)
            {
                item.Dispose();
            }

            _views.Clear();
            DisposePrefabs();
        }

        /// <summary>
        /// Rebuilds every view from the saved grid. Foreach over the 2D array visits all cells, and
        /// a null cell would throw inside InstantiateBySaved.
        /// </summary>
        private void Update()
        {
            foreach (var item in _views)
            {
                item.Dispose();
            }

            _views.Clear();
            foreach (var item in _backgrounds)
            {
                _views.Add(InstantiateBySaved(item));
            }
        }

        /// <summary>
        /// Replaces every view with a random prefab at the same points and leaves _backgrounds as
        /// it was.
        /// </summary>
        public void Randomize()
        {
            foreach (var item in _views)
            {
                item.Dispose();
            }

            _views.Clear();
            foreach (var item in _backgrounds)
            {
                _views.Add(InstantiateRandom(item));
            }
        }

        private MapBackgroundCellSelectPrefab InstantiateBySaved(MapBackgroundCell point)
        {
            // The Id is read from _backgrounds at the cell's point rather than from the passed
            // cell, so the result depends on the saved grid.
            var prefab = _prefabs[_backgrounds[point.Point.x, point.Point.y].Id];
            // Shared view setup: a new GameObject named after the point is parented with
            // worldPositionStays false, so the converter's value set below is a position relative
            // to the backgrounds transform.
            var view = new GameObject(point.Point.ToString()).AddComponent<MapBackgroundCellSelectPrefab>();
            view.transform.SetParent(ViewContext.TransformProvider.BackgruoundsTransform, false);
            view.SetContent(prefab, View.BackgroundPrefabs);
            view.transform.localPosition = _backgroundConverter.ToWorld(point.Point);
            view.Point = point.Point;
            return view;
        }

        private MapBackgroundCellSelectPrefab InstantiateById(MapBackgroundCell point)
        {
            var prefab = _prefabs[point.Id];
            var view = new GameObject(point.Point.ToString()).AddComponent<MapBackgroundCellSelectPrefab>();
            view.transform.SetParent(ViewContext.TransformProvider.BackgruoundsTransform, false);
            view.SetContent(prefab, View.BackgroundPrefabs);
            view.transform.localPosition = _backgroundConverter.ToWorld(point.Point);
            view.Point = point.Point;
            return view;
        }

        private MapBackgroundCellSelectPrefab InstantiateRandom(MapBackgroundCell point)
        {
            // The int overload of Random.Range excludes its upper bound, giving an index from 0 to
            // Length - 1; an empty prefab array makes the access throw.
            var prefab = View.BackgroundPrefabs[Random.Range(0, View.BackgroundPrefabs.Length)];
            var view = new GameObject(point.Point.ToString()).AddComponent<MapBackgroundCellSelectPrefab>();
            view.transform.SetParent(ViewContext.TransformProvider.BackgruoundsTransform, false);
            view.SetContent(prefab, View.BackgroundPrefabs);
            view.transform.localPosition = _backgroundConverter.ToWorld(point.Point);
            view.Point = point.Point;
            return view;
        }
    }
}
