using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace UnityTools.Threading
{
    /// <summary>
    /// The main-thread dispatcher: actions handed over from other threads, or deferred with
    /// DispatchLater, queue up and run in order on the next Update. Dispatch called on the main
    /// thread runs the action at once. The last one created is Instance.
    /// </summary>
    public class UnityDispatcher : MonoBehaviour, IDispatcher
    {
        private static UnityDispatcher _instance;

        private readonly object _lock = new object();
        private List<Action> _queue = new List<Action>();
        private List<Action> _running = new List<Action>();
        private int _mainThreadId;

        public static UnityDispatcher Instance
        {
            get { return _instance; }
        }

        private bool IsMainThread
        {
            get { return Thread.CurrentThread.ManagedThreadId == _mainThreadId; }
        }

        public void Dispatch(Action action)
        {
            if (IsMainThread)
            {
                action();
                return;
            }

            DispatchLater(action);
        }

        /// <summary>
        /// Queues the action even on the main thread, so it runs on the next Update.
        /// </summary>
        public void DispatchLater(Action action)
        {
            lock (_lock)
            {
                _queue.Add(action);
            }
        }

        /// <summary>
        /// Like Dispatch, but a caller on another thread is blocked until the action has run.
        /// </summary>
        public void DispatchWait(Action action)
        {
            if (IsMainThread)
            {
                action();
                return;
            }

            using (var done = new ManualResetEvent(false))
            {
                DispatchLater(() =>
                {
                    try
                    {
                        action();
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.WaitOne();
            }
        }

        public void ClearActionQueue()
        {
            lock (_lock)
            {
                _queue.Clear();
            }
        }

        private void Awake()
        {
            _mainThreadId = Thread.CurrentThread.ManagedThreadId;
            _instance = this;
        }

        private void Update()
        {
            lock (_lock)
            {
                if (_queue.Count == 0)
                    return;

                var queued = _queue;
                _queue = _running;
                _running = queued;
            }

            // Actions queued while these run wait for the next Update.
            foreach (var action in _running)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            _running.Clear();
        }

        private void OnDestroy()
        {
            if (_instance == this)
                _instance = null;
        }
    }
}
