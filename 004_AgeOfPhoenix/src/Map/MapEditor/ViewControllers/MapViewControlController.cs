/*
 * Turns mouse and keyboard input into edits of the map editor's decor grid and cell locks,
 * recording each edit as an undoable step. Initialize wires the tick, brush-provider and history
 * events. Each frame, UpdateHandler reads the input properties, chooses lock, erase or paint, and
 * hands a do/undo pair of closures to the shared history, which also backs the provider's undo,
 * redo and availability flags. Saving passes the current decor and lock data to writers supplied
 * by the provider.
 */
using System.Collections.Generic;
using System.Linq;
using Map.Converters;
using Map.Objects;
using Map.Utils;
using Map.View.Controllers;
using UnityEngine;

namespace Map.MapEditor.ViewControllers
{
    public class MapViewControlController  : Map.View.MapViewController
    {
        #region Private fields...
        private MapEditorHistory _history;
        private MapUnityBrushProvider _brush;
        private MapViewGridDecorController _decorController;
        private MapGridLockCellsController _lockCellsController;
        /// <summary>
        /// Left-button state from the previous frame, used to detect the frame in which a press
        /// starts.
        /// </summary>
        private bool _mousePressed;
        /// <summary>
        /// Frame number at which the current left press began; painting compares it with the
        /// current frame so that an existing decor is replaced only on that first frame.
        /// </summary>
        private int _frameMousePressed;
        #endregion

        #region Constructor...
        public MapViewControlController() {}
        #endregion

        #region Private methods...
        protected override void Initialize ()
        {
            _decorController = Get<MapViewGridDecorController>();
            _lockCellsController = Get<MapGridLockCellsController>();

            var tick = Context.GameProvider.Get<MapUnityTickBehaviour>();
            tick.SubscribeOnUpdate(LifeTime, UpdateHandler);
            tick.SubscribeOnLateUpdate(LifeTime, LateUpdateHandler);

            var brushProvider = Context.GameProvider.Get<MapUnityBrushProvider>();
            brushProvider.SubscribeOnSaveData(LifeTime, SaveDataHandler);
            brushProvider.SubscribeOnSaveLocksData(LifeTime, SaveLocksHandler);
            // The remove-all closure reads _history when the event fires, not here, so the later
            // assignment of _history is already in place by then.
            brushProvider.SubscribeOnRemoveAll(LifeTime, () =>
            {
                // Snapshot taken before clearing; undo rebuilds each cell from its root's prefab,
                // rotation and offset.
                var last = _decorController.ToArray();
                _history.Execute(() =>
                    {
                        _decorController.RemoveAll();
                    },
                    () =>
                    {
                        foreach (var cell in last)
                        {
                            _decorController.Add(cell.RootPosition, cell.Root.Prefab, cell.Root.Rotation, cell.Root.Offset);
                        }
                    },
                    "removeAll");
            });
            brushProvider.SubscribeOnLockCell(LifeTime, LockCellHandler);
            brushProvider.SubscribeOnMove(LifeTime, MoveHandler);

            _brush = brushProvider;
            _history = MapEditorHistory.Get(Context);
            // Keeps the provider's undo and redo availability flags in step with the history after
            // every change.
            _history.Change += () =>
            {
                brushProvider.HasRedo = _history.CanRedo;
                brushProvider.HasUndo = _history.CanUndo;
            };
            // The history is disposed when this controller's lifetime ends.
            LifeTime.AddAction(_history.Dispose);
            brushProvider.HistoryManager = _history;
            brushProvider.SubscribeOnUndo(LifeTime, _history.Undo);
            brushProvider.SubscribeOnRedo(LifeTime, _history.Redo);

            BitBenderGames.TouchWrapper.Mouse2AsTouch0 = true; // Помогает Работать блокировке UI

            View.MaxZoom = 30;
        }

        private void MoveHandler(Point position)
        {
            // Recentres the view on a cell requested through the brush provider.
            ViewContext.ViewManager.MoveTo(position);
        }

        private void SaveLocksHandler(IMapLockGridWriteData writer)
        {
            writer.Write(_lockCellsController.Data);
        }

        private void SaveDataHandler(IMapGridWriteData writer)
        {
            var mapSize = Context.GameProvider.MapSize;
            // Writes all decor cells together with the map size taken from the game provider.
            writer.Write(_decorController.ToArray(), mapSize.Width, mapSize.Height);
        }

        private void LateUpdateHandler()
        {
        }
        private void LockCellHandler(Point cell)
        {
            // The previous lock state is captured before executing, so undo restores it instead of
            // toggling a second time.
            var last = _lockCellsController.IsLocked(cell);
            _history.Execute(() =>
            {
                _lockCellsController.SetLock(cell, !_lockCellsController.IsLocked(cell.x, cell.y));
            },
            () =>
            {
                _lockCellsController.SetLock(cell, last);
            },
            "lock cell");
        }

        private void UpdateHandler ()
        {
            // Edge detection: the frame number is stored only on the transition from released to
            // pressed.
            var mouse = MousePressed;
            if (!_mousePressed && mouse)
            {
                _mousePressed = true;
                _frameMousePressed = Time.frameCount;
            }
            else if (!mouse && _mousePressed)
            {
                _mousePressed = false;
            }

            // Holding space or the middle button frees the camera; edits happen only while the
            // camera is locked.
            View.LockCamera = !SpacePressed && !MouseScrollPressed;
            if (View.LockCamera)
            {
                if (MousePressed || MouseRightPressed)
                {
                    // Skips frames where the cursor does not hit the map, which MouseWorldPosition
                    // signals with NaN.
                    if (IsMouseValid)
                    {
                        // A random quarter turn for new decor, drawn on every frame the button is
                        // held.
                        float rotation = GetRotation();
                        var mPosition = MouseMapPosition;
                        // Shift edits locks: Shift alone locks and Shift with Ctrl unlocks. A
                        // history step is recorded only when the cell's state actually changes, so
                        // holding the button over a cell does not flood the history.
                        if (ShiftPressed)
                        {
                            var last = _lockCellsController.IsLocked(mPosition);


                            if (last != !CtrlPressed)
                            {
                                _history.Execute(() =>
                                {
                                    _lockCellsController.SetLock(mPosition, !CtrlPressed);
                                },
                                () =>
                                {
                                    _lockCellsController.SetLock(mPosition, last);
                                },
                                "change lock");
                            }

                        }
                        else if (CtrlPressed || MouseRightPressed)
                        {
                            // Ctrl or the right button erases. Only an occupied cell produces a
                            // history step, and undo re-adds the cell from its root's data.
                            var last = _decorController.Get(mPosition);
                            if (last != null)
                            {
                                _history.Execute(() =>
                                    {
                                        _decorController.Remove(mPosition);
                                    },
                                    () =>
                                    {
                                        if (last != null)
                                        {
                                            _decorController.Add(last.RootPosition, last.Root.Prefab, last.Root.Rotation, last.Root.Offset);
                                        }
                                    },
                                    "remove decor");
                            }
                        }
                        else if (_brush.IsBrushSuiteValid)
                        {
                            int index;
                            // Picks a random prefab from the suite; the index is kept so that
                            // cycling can continue from it.
                            BrushSuite.BrushPrefab brush = GetRandom(_brush.BrushSuite, out index);
                            // A brush covers one cell when its offsets are empty or hold only the
                            // zero offset, and such decor is always placed unrotated. Null offsets
                            // do not count as single-cell.
                            bool isSingleCell = (brush.Offsets != null && (brush.Offsets.Length == 0 || (brush.Offsets.Length == 1 && brush.Offsets[0] == Point.Zero)));

                            if (isSingleCell)
                            {
                                rotation = 0;
                            }

                            // Collects the decor already under the brush footprint: first the cell
                            // at the cursor, then the cells at each offset position. Any cell that
                            // is the same as, a sibling of, or parent or child of a listed cell is
                            // skipped, so a multi-cell decor is counted once. Footprint cells are
                            // gathered only when the cursor cell itself is occupied.
                            List<DecorCell> cells = _decorController.Get((controller, list) =>
                            {
                                var mainCell = controller.Get(mPosition);
                                if (mainCell != null)
                                {
                                    if (!list.Contains(mainCell))
                                    {
                                        list.Add(mainCell);
                                    }
                                    if (brush.Offsets != null)
                                    {
                                        foreach (var position in MapConverter.GetPositions(mPosition, brush.Offsets, null, true))
                                        {
                                            var posCell = controller.Get(position);

                                            if (posCell != null)
                                            {
                                                var mainPostCell = posCell;
                                                if (!list.Any(d => d == mainPostCell || (d.HasParent && mainPostCell.HasParent && d.Parent == mainPostCell.Parent) || (d.HasParent && d.Parent == mainPostCell) || (mainPostCell.HasParent && mainPostCell.Parent == d)))
                                                {
                                                    list.Add(posCell);
                                                }
                                            }
                                        }
                                    }
                                }
                            }, null);

                            // Three cases follow: an empty cursor cell, several decors under the
                            // footprint, or exactly one.
                            var currentCell = cells.FirstOrDefault();
                            if (currentCell == null)
                            {
                                var lastCell = _decorController.Get(mPosition);
                                // Undo re-adds the previous occupant if there was one; otherwise
                                // it removes the new decor.
                                _history.Execute(() =>
                                    {
                                        _decorController.Add(mPosition, brush.Path, rotation, brush.Offsets);
                                    },
                                    () =>
                                    {
                                        if (lastCell != null)
                                        {
                                            _decorController.Add(lastCell.RootPosition, lastCell.Root.Prefab, lastCell.Root.Rotation, lastCell.Root.Offset);
                                        }
                                        else
                                        {
                                            _decorController.Remove(mPosition);
                                        }
                                    },
                                    "add decor");
                            }
                            else if (cells.Count > 1)
                            {
                                // The query is evaluated here, at capture time, so undo gets the
                                // cells as they were before the removal.
                                var lastCells = cells.Select(s => _decorController.Get(s.RootPosition)).ToArray();
                                // Replaces every listed decor with the new brush; undo removes the
                                // new decor and re-adds the snapshot.
                                _history.Execute(() =>
                                    {
                                        foreach (var cell in cells)
                                        {
                                            _decorController.Remove(cell.RootPosition);
                                        }
                                        _decorController.Add(mPosition, brush.Path, rotation, brush.Offsets);
                                    },
                                    () =>
                                    {
                                        _decorController.Remove(mPosition);
                                        foreach (var cell in lastCells)
                                        {
                                            _decorController.Add(cell.RootPosition, cell.Prefab, cell.Rotation, cell.Offset);
                                        }
                                    },
                                    "add decor");
                            }
                            else
                            {
                                // Works on the root of a multi-cell decor, so the whole piece is
                                // replaced.
                                DecorCell rootCell = (currentCell.HasParent ? currentCell.Parent : currentCell);
                                // While dragging, decor that already belongs to the suite is left
                                // alone. It is replaced only if it comes from another suite or on
                                // the first frame of a press, so a single click on suite decor
                                // cycles it.
                                if (!_brush.BrushSuite.Contains(rootCell.Prefab) || _frameMousePressed == Time.frameCount)
                                {
                                    // If the drawn prefab matches the clicked decor, the next
                                    // prefab in the suite is used. If that is still the same
                                    // prefab, as in a one-prefab suite, the rotation advances a
                                    // quarter turn instead, so repeated clicks cycle through
                                    // prefabs or rotations.
                                    if (brush.Path == rootCell.Prefab)
                                    {
                                        brush = GetNextIndex(_brush.BrushSuite, index);
                                    }
                                    if (brush.Path == rootCell.Prefab)
                                    {
                                        rotation = GetNextRotation(rotation);
                                    }
                                    _history.Execute(() =>
                                        {
                                            _decorController.Remove(rootCell.Position);
                                            _decorController.Add(mPosition, brush.Path, rotation, brush.Offsets);
                                        },
                                        () =>
                                        {
                                            _decorController.Remove(mPosition);
                                            _decorController.Add(rootCell.RootPosition, rootCell.Root.Prefab, rootCell.Root.Rotation, rootCell.Root.Offset);
                                        },
                                        "add decor");
                                }
                            }
                        }
                    }
                }
            }
        }

        private float GetRotation()
        {
            // Returns 0, 90, 180 or 270 with equal chance; the int overload of Random.Range
            // excludes its upper bound.
            var values = new float[] { 0, 90, 180, 270 };
            var index = UnityEngine.Random.Range(0, values.Length);
            return values[index];
        }

        private float GetNextRotation(float rotation)
        {
            var values = new float[] { 0f, 90f, 180f, 270f };
            // Advances to the next quarter turn and wraps 270 to 0. A value not in the table gives
            // IndexOf -1, which becomes 0, so the result is 0.
            var index = System.Array.IndexOf(values, rotation);
            index++;
            if (index >= values.Length)
                index = 0;
            return values[index];
        }

        private BrushSuite.BrushPrefab GetNextIndex(BrushSuite brushSuite, int index)
        {
            // Next prefab after index, with wrapping: with 3 prefabs, index 2 gives prefab 0, and
            // index -1 also gives prefab 0.
            index++;
            if (index >= brushSuite.Length)
                index = 0;

            return brushSuite.Prefabs[index];
        }

        private BrushSuite.BrushPrefab GetRandom(BrushSuite brush, out int index)
        {
            // For an empty suite this returns null with index -1; otherwise it returns a uniformly
            // chosen prefab and its index.
            if (!brush.IsEmpty)
            {
                index = Random.Range(0, brush.Length);
                return brush.Prefabs[index];
            }
            index = -1;
            return null;
        }
        #endregion

        #region Public methods...
        public bool IsMouseValid
        {
            get
            {
                // False when the cursor ray misses the map.
                return !float.IsNaN(MouseWorldPosition.x);
            }
        }
        public Point MouseMapPosition
        {
            get
            {
                Vector3 world = MouseWorldPosition;
                // The cell under the cursor, or (-1, -1) when there is none.
                return !float.IsNaN(world.x) ? (Point)Converter.WorldToMap(world) : new Point(-1, -1);
            }
        }
        public Vector3 MouseWorldPosition
        {
            get
            {
                Vector3 result;
                // An all-NaN vector marks a miss, so callers need to test only one component.
                if (View.TryGetWorldPositionByCameraPixel(Input.mousePosition, out result))
                {
                    return result;
                }
                else
                {
                    return new Vector3(float.NaN, float.NaN, float.NaN);
                }
            }
        }
        public bool MouseRightPressed
        {
            get
            {
                // Unity numbers the right button 1 and the middle button 2.
                return Input.GetMouseButton(1);
            }
        }
        public bool MouseScrollPressed
        {
            get
            {
                return Input.GetMouseButton(2);
            }
        }
        public bool MousePressed
        {
            get
            {
                return Input.GetMouseButton(0);
            }
        }
        public bool SpacePressed
        {
            get
            {
                return Input.GetKey(UnityEngine.KeyCode.Space);
            }
        }
        public bool CtrlPressed
        {
            get
            {
                // Only the left Ctrl and left Shift keys are read; the right-hand keys have no
                // effect here.
                return Input.GetKey(UnityEngine.KeyCode.LeftControl);
            }
        }
        public bool ShiftPressed
        {
            get
            {
                return Input.GetKey(UnityEngine.KeyCode.LeftShift);
            }
        }
        protected override void OnDispose()
        {
        }
        #endregion
    }

}
