using System;
using System.Collections.Generic;

namespace Map.MapEditor
{
    /// <summary>
    /// The editor's undo and redo steps, one history per map context, shared by the editor
    /// controllers. Execute runs a step and records it; a new step drops the steps that were
    /// undone. Change fires after every step, undo and redo.
    /// </summary>
    public class MapEditorHistory : IDisposable
    {
        private static readonly Dictionary<MapContext, MapEditorHistory> Histories =
            new Dictionary<MapContext, MapEditorHistory>();

        private readonly MapContext _context;
        private readonly Stack<Step> _undo = new Stack<Step>();
        private readonly Stack<Step> _redo = new Stack<Step>();

        public event Action Change;

        private MapEditorHistory(MapContext context)
        {
            _context = context;
        }

        public static MapEditorHistory Get(MapContext context)
        {
            MapEditorHistory history;
            if (!Histories.TryGetValue(context, out history))
            {
                history = new MapEditorHistory(context);
                Histories.Add(context, history);
            }
            return history;
        }

        public bool CanUndo
        {
            get { return _undo.Count > 0; }
        }

        public bool CanRedo
        {
            get { return _redo.Count > 0; }
        }

        /// <summary>
        /// Runs action now and records undo as its reverse. The name labels the step.
        /// </summary>
        public void Execute(Action action, Action undo, string name)
        {
            action();
            _undo.Push(new Step(action, undo));
            _redo.Clear();
            OnChange();
        }

        public void Undo()
        {
            if (_undo.Count == 0)
                return;
            var step = _undo.Pop();
            step.Undo();
            _redo.Push(step);
            OnChange();
        }

        public void Redo()
        {
            if (_redo.Count == 0)
                return;
            var step = _redo.Pop();
            step.Do();
            _undo.Push(step);
            OnChange();
        }

        /// <summary>
        /// Forgets every step and this context's history; the next Get starts a new one.
        /// </summary>
        public void Dispose()
        {
            _undo.Clear();
            _redo.Clear();
            Change = null;
            MapEditorHistory current;
            if (Histories.TryGetValue(_context, out current) && current == this)
                Histories.Remove(_context);
        }

        private void OnChange()
        {
            var change = Change;
            if (change != null)
                change();
        }

        /// <summary>
        /// One edit: how to do it again and how to undo it.
        /// </summary>
        private struct Step
        {
            public readonly Action Do;
            public readonly Action Undo;

            public Step(Action action, Action undo)
            {
                Do = action;
                Undo = undo;
            }
        }
    }
}
