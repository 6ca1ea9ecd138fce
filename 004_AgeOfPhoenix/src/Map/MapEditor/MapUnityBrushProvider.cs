/*
 * Acts as a hub between editor tools and map view controllers. Tools call command methods such as
 * Fill, Undo or Save, and each command fires a matching signal. The subscribers, registered
 * through the Subscribe methods with a lifetime, do the actual work. Save, SaveLocks and
 * BackgroundSave pass one of three private writer objects created in the constructor, so
 * subscribers gather the data and hand it to a writer that decides where it goes. The class also
 * holds state that controllers and tools share: the filled-cell toggle, the brush suite, the map
 * manager, the undo history and its availability flags.
 */
using System;
using System.IO;
using Map.Managers;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.MapEditor
{
    public class MapUnityBrushProvider
    {
        /// <summary>
        /// Writers are created once and reused for every save, and subscribers see them only
        /// through their interfaces.
        /// </summary>
        private readonly GridWritable _gridWritable;
        private readonly LockGridWritable _locksWritable;
        private readonly MapBackgroundWritable _backgroundWritable;

        /// <summary>
        /// Backing field for ShowFilledCells; it should change only through the setter so the
        /// notification is not skipped.
        /// </summary>
        private bool _showFilledCells;

        /// <summary>
        /// Every signal is bound to the eternal lifetime, so the signals themselves outlive any
        /// subscriber. Each subscription ends with the lifetime passed to its Subscribe method.
        /// </summary>
        private readonly Signal<IMapGridWriteData> _onSave = new Signal<IMapGridWriteData>(EternalLifetime.Instance);
        private readonly Signal _onShowFilledCells = new Signal(EternalLifetime.Instance);
        private readonly Signal _onRemoveDecorByLockCells = new Signal(EternalLifetime.Instance);
        private readonly Signal<IMapLockGridWriteData> _onSaveLocks = new Signal<IMapLockGridWriteData>(EternalLifetime.Instance);
        private readonly Signal<float> _onFill = new Signal<float>(EternalLifetime.Instance);
        private readonly Signal _onBackgroundRandomize = new Signal(EternalLifetime.Instance);
        private readonly Signal<IMapBackgroundWriteData> _onBackgroundSave = new Signal<IMapBackgroundWriteData>(EternalLifetime.Instance);
        private readonly Signal _onRemoveCrossDecor = new Signal(EternalLifetime.Instance);
        private readonly Signal _onRemoveAll = new Signal(EternalLifetime.Instance);
        private readonly Signal<Point> _onLockCell = new Signal<Point>(EternalLifetime.Instance);
        private readonly Signal<Point> _onMove = new Signal<Point>(EternalLifetime.Instance);
        private readonly Signal<TextureMaskActionData> _onTextureMaskActionExecute = new Signal<TextureMaskActionData>(EternalLifetime.Instance);
        private readonly Signal<CollectByTextureMaskEvent> _onCollectByTextureMask = new Signal<CollectByTextureMaskEvent>(EternalLifetime.Instance);
        private readonly Signal<float> _onRemoveFilled = new Signal<float>(EternalLifetime.Instance);
        private readonly Signal _onUndo = new Signal(EternalLifetime.Instance);
        private readonly Signal _onRedo = new Signal(EternalLifetime.Instance);

        public MapUnityBrushProvider()
        {
            _gridWritable = new GridWritable();
            _locksWritable = new LockGridWritable();
            _backgroundWritable = new MapBackgroundWritable();
        }
        
        public bool ShowFilledCells
        {
            get => _showFilledCells;
            set
            {
                // Subscribers are notified only on a real change: setting true twice fires once,
                // so listeners should read the property rather than count events.
                if (_showFilledCells != value)
                {
                    _showFilledCells = value;
                    _onShowFilledCells.Fire();
                }
            }
        }

        public BrushSuite BrushSuite { get; set; }

        /// <summary>
        /// False both when no suite is assigned and when the assigned suite reports IsEmpty.
        /// </summary>
        public bool IsBrushSuiteValid => BrushSuite != null && !BrushSuite.IsEmpty;

        public MapManager MapManager { get; set; }

        /// <summary>
        /// MapViewBackgroundCellController sets this from the history's CanUndo and CanRedo
        /// whenever the history changes; Undo and Redo below only fire signals and leave these
        /// flags alone.
        /// </summary>
        public bool HasUndo { get; set; }

        public bool HasRedo { get; set; }

        public MapEditorHistory HistoryManager { get; set; }

        /// <summary>
        /// Each Subscribe method registers the listener on one signal for as long as the given
        /// lifetime lasts, and the listener receives whatever the matching command method below
        /// passes to Fire.
        /// </summary>
        public void SubscribeOnTextureMaskActionExecute(Lifetime lifetime, Action<TextureMaskActionData> listener)
        {
            _onTextureMaskActionExecute.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRemoveDecorByLockCells(Lifetime lifetime, Action listener)
        {
            _onRemoveDecorByLockCells.Subscribe(lifetime, listener);
        }

        public void SubscribeOnShowFilledCells(Lifetime lifetime, Action listener)
        {
            _onShowFilledCells.Subscribe(lifetime, listener);
        }

        public void SubscribeOnSaveData(Lifetime lifetime, Action<IMapGridWriteData> listener)
        {
            _onSave.Subscribe(lifetime, listener);
        }

        public void SubscribeOnSaveLocksData(Lifetime lifetime, Action<IMapLockGridWriteData> listener)
        {
            _onSaveLocks.Subscribe(lifetime, listener);
        }

        public void SubscribeOnFill(Lifetime lifetime, Action<float> listener)
        {
            _onFill.Subscribe(lifetime, listener);
        }

        public void SubscribeOnBackgroundRandomize(Lifetime lifetime, Action listener)
        {
            _onBackgroundRandomize.Subscribe(lifetime, listener);
        }

        public void SubscribeOnBackgroundSaveData(Lifetime lifetime, Action<IMapBackgroundWriteData> listener)
        {
            _onBackgroundSave.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRemoveCrossDecor(Lifetime lifetime, Action listener)
        {
            _onRemoveCrossDecor.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRemoveAll(Lifetime lifetime, Action listener)
        {
            _onRemoveAll.Subscribe(lifetime, listener);
        }

        public void SubscribeOnLockCell(Lifetime lifetime, Action<Point> listener)
        {
            _onLockCell.Subscribe(lifetime, listener);
        }

        public void SubscribeOnMove(Lifetime lifetime, Action<Point> listener)
        {
            _onMove.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUndo(Lifetime lifetime, Action listener)
        {
            _onUndo.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRedo(Lifetime lifetime, Action listener)
        {
            _onRedo.Subscribe(lifetime, listener);
        }

        public void SubscribeOnCollectByTextureMask(Lifetime lifeTime, Action<CollectByTextureMaskEvent> listener)
        {
            _onCollectByTextureMask.Subscribe(lifeTime, listener);
        }

        public void SubscribeOnRemoveFilled(Lifetime lifetime, Action<float> listener)
        {
            _onRemoveFilled.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Result is read straight after Fire returns, so only a value a subscriber sets during
        /// Fire reaches the caller. With no subscriber the caller gets whatever Result held when
        /// the event was built.
        /// </summary>
        public Point[] RequestCollectByTextureMask(CollectByTextureMaskEvent evt)
        {
            _onCollectByTextureMask.Fire(evt);
            return evt.Result;
        }

        public void MoveTo(Point position)
        {
            _onMove.Fire(position);
        }

        public void RemoveDecorByLockCells()
        {
            _onRemoveDecorByLockCells.Fire();
        }
        /// <summary>
        /// Hands subscribers the shared grid writer; they call its Write with their decor cells and
        /// the map width and height.
        /// </summary>
        public void Save()
        {
            _onSave.Fire(_gridWritable);
        }

        public void LockCell(Point point)
        {
            _onLockCell.Fire(point);
        }

        public void SaveLocks()
        {
            _onSaveLocks.Fire(_locksWritable);
        }

        /// <summary>
        /// The percent is passed through unchanged, and any range check or scaling is left to the
        /// subscribers.
        /// </summary>
        public void Fill(float percent)
        {
            _onFill.Fire(percent);
        }

        public void BackgroundRandimize()
        {
            _onBackgroundRandomize.Fire();
        }

        /// <summary>
        /// Subscribers such as MapViewBackgroundCellController build the background array and pass
        /// it to the file writer below.
        /// </summary>
        public void BackgroundSave()
        {
            _onBackgroundSave.Fire(_backgroundWritable);
        }

        public void RemoveCrossDecor()
        {
            _onRemoveCrossDecor.Fire();
        }

        public void RemoveFilled(float percent)
        {
            _onRemoveFilled.Fire(percent);
        }

        public void RemoveAll()
        {
            _onRemoveAll.Fire();
        }

        public void Undo()
        {
            _onUndo.Fire();
        }

        public void Redo()
        {
            _onRedo.Fire();
        }

        public void ExecuteActionByTextureMask(TextureMaskActionData data)
        {
            _onTextureMaskActionExecute.Fire(data);
        }

        /// <summary>
        /// Serializes the background grid and writes it under the project's data folder at
        /// Map/Resources/Data/backgrounds.bytes.
        /// </summary>
        private class MapBackgroundWritable : IMapBackgroundWriteData
        {
            public void Write(MapBackgroundCell[,] list)
            {
                byte[] data = MapBackgroundCellSerializer.ToBytes(list);
                string path = Path.Combine(Application.dataPath, "Map/Resources/Data/backgrounds.bytes");
                // Creates the target directory on the first save so WriteAllBytes does not fail on
                // a missing folder; an existing file is overwritten.
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                File.WriteAllBytes(path, data);
            }
        }

        private class LockGridWritable : IMapLockGridWriteData
        {
            public void Write(BitArea lockCells)
            {
            }
        }

        /// <summary>
        /// Skips null entries of the flat cell array and sets each remaining cell's Name from its
        /// ToString.
        /// </summary>
        private class GridWritable : IMapGridWriteData
        {
            public void Write(DecorCell[] data, int width, int height)
            {
                var result = new System.Collections.Generic.List<DecorCell>();
                foreach (var cell in data)
                {
                    if (cell != null)
                    {
                        result.Add(cell);
                        cell.Name = cell.ToString();
                    }
                }
            }
        }

    }
}
