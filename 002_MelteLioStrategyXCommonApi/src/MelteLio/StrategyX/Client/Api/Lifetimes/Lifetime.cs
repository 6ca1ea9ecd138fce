using System;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Client.Api.Lifetimes
{
    /// <summary>
    /// The span during which a subscription or resource stays valid. Actions added to it run once
    /// when it ends, last added first; an action added after the end runs at once. Only a
    /// LifetimeDefinition can end it.
    /// </summary>
    public class Lifetime
    {
        // Null for the eternal lifetime, which never ends and so keeps no actions.
        private readonly List<Action> _actions;
        private bool _isTerminated;

        internal Lifetime(bool eternal)
        {
            if (!eternal)
                _actions = new List<Action>();
        }

        public bool IsTerminated
        {
            get { return _isTerminated; }
        }

        public void AddAction(Action action)
        {
            if (_isTerminated)
            {
                action();
                return;
            }

            if (_actions != null)
                _actions.Add(action);
        }

        /// <summary>
        /// Runs open now and close when the lifetime ends.
        /// </summary>
        public void AddBracket(Action open, Action close)
        {
            open();
            AddAction(close);
        }

        internal void RemoveAction(Action action)
        {
            if (_actions != null)
                _actions.Remove(action);
        }

        internal void Terminate()
        {
            if (_isTerminated || _actions == null)
                return;

            _isTerminated = true;
            while (_actions.Count > 0)
            {
                var last = _actions.Count - 1;
                var action = _actions[last];
                _actions.RemoveAt(last);
                action();
            }
        }
    }
}
