/*
 * Promise-style tasks that hold callbacks until the first Settle, then drain them through the
 * dispatcher. Then, Resolve and the worker body all meet in AddCallback and Settle, which share
 * _lock: _settled fixes the outcome once, and _delivering lets only one drain be pending.
 * RunCallbacks empties the list in passes and only then sets Finished, which the Wait coroutines
 * poll each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace UnityTools.Threading
{
    /// <summary>
    /// A task without a typed result. Made with a body, it runs the body on a worker thread and
    /// resolves when the body returns, or fails with the body's exception. Callbacks go through
    /// the dispatcher, so they run on the main thread after anything the body dispatched; with no
    /// dispatcher they run on the thread that resolves.
    /// </summary>
    public class UnityTask : IUnityTask
    {
        /// <summary>
        /// Null is allowed; callbacks then run on the thread that settles, or on the thread that
        /// calls Then after settling.
        /// </summary>
        private readonly IDispatcher _dispatcher;
        private readonly object _lock = new object();
        private readonly List<Callback> _callbacks = new List<Callback>();
        private bool _settled;
        /// <summary>
        /// True from settling until a RunCallbacks pass finds the list empty; while it is set,
        /// AddCallback leaves new callbacks for that pass instead of starting a second delivery.
        /// </summary>
        private bool _delivering;
        /// <summary>
        /// Volatile because Wait reads it each frame without taking _lock.
        /// </summary>
        private volatile bool _finished;
        private object _value;
        private Exception _error;

        public UnityTask(Action<IUnityTask> body, IDispatcher dispatcher) : this(dispatcher)
        {
            // The body may resolve the task itself; the Resolve after it is then ignored by
            // Settle, so the body's value stands.
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    body(this);
                }
                catch (Exception e)
                {
                    Fail(e);
                    return;
                }
                Resolve();
            });
        }

        protected UnityTask(IDispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public bool Finished
        {
            get { return _finished; }
        }

        protected object Value
        {
            get { return _value; }
        }

        public IUnityTask Then(Action<IUnityTask> onResolved, Action<Exception> onFailed = null, Action<float> onProgress = null)
        {
            // Wraps the listener as a plain Action so typed and untyped Then share one list;
            // onProgress is dropped.
            AddCallback(onResolved == null ? null : new Action(() => onResolved(this)), onFailed);
            return this;
        }

        public IUnityTask Resolve()
        {
            Settle(null, null);
            return this;
        }

        public virtual void Resolve(object value)
        {
            Settle(value, null);
        }

        public IEnumerator Wait()
        {
            while (!_finished)
                yield return null;
        }

        protected void AddCallback(Action onResolved, Action<Exception> onFailed)
        {
            lock (_lock)
            {
                _callbacks.Add(new Callback(onResolved, onFailed));
                // Before settling, the callback waits in the list; during a delivery, the running
                // loop picks it up on its next pass.
                if (!_settled || _delivering)
                    return;
                _delivering = true;
            }
            Deliver();
        }

        /// <summary>
        /// Only the first resolve or fail counts.
        /// </summary>
        protected void Settle(object value, Exception error)
        {
            lock (_lock)
            {
                if (_settled)
                    return;
                _settled = true;
                _value = value;
                _error = error;
                // Set before unlocking, so an AddCallback racing with this leaves its callback for
                // the delivery started below.
                _delivering = true;
            }
            Deliver();
        }

        private void Fail(Exception error)
        {
            Settle(null, error);
        }

        private void Deliver()
        {
            if (_dispatcher == null)
                RunCallbacks();
            else
                _dispatcher.Dispatch(RunCallbacks);
        }

        /// <summary>
        /// A callback that calls Then adds to the list and runs in the next pass; e.g. A adds B:
        /// pass one runs A, pass two runs B, pass three finds nothing and sets Finished.
        /// </summary>
        private void RunCallbacks()
        {
            while (true)
            {
                Callback[] callbacks;
                lock (_lock)
                {
                    if (_callbacks.Count == 0)
                    {
                        _delivering = false;
                        _finished = true;
                        return;
                    }
                    callbacks = _callbacks.ToArray();
                    _callbacks.Clear();
                }

                foreach (var callback in callbacks)
                {
                    try
                    {
                        // Read without the lock because Settle wrote it once before any delivery
                        // began.
                        if (_error == null)
                        {
                            if (callback.OnResolved != null)
                                callback.OnResolved();
                        }
                        else if (callback.OnFailed != null)
                        {
                            callback.OnFailed(_error);
                        }
                    }
                    catch (Exception e)
                    {
                        // A throwing callback is logged, and the rest of the batch still runs.
                        Debug.LogException(e);
                    }
                }
            }
        }

        /// <summary>
        /// A pair of listeners, one for success and one for failure.
        /// </summary>
        private struct Callback
        {
            public readonly Action OnResolved;
            public readonly Action<Exception> OnFailed;

            public Callback(Action onResolved, Action<Exception> onFailed)
            {
                OnResolved = onResolved;
                OnFailed = onFailed;
            }
        }
    }

    /// <summary>
    /// A task with a typed result, resolved by whoever holds it (an RPC reply, an SDK callback)
    /// or by the body given to the constructor, which runs at once on the calling thread.
    /// </summary>
    public class UnityTask<T> : UnityTask, IUnityTask<T>
    {
        public UnityTask(IDispatcher dispatcher) : base(dispatcher)
        {
        }

        /// <summary>
        /// The body runs synchronously here, not on a worker; if it returns without resolving, the
        /// task stays pending until someone resolves it.
        /// </summary>
        public UnityTask(Action<IUnityTask<T>> body, IDispatcher dispatcher) : base(dispatcher)
        {
            try
            {
                body(this);
            }
            catch (Exception e)
            {
                Settle(null, e);
            }
        }

        public T Result
        {
            // Unresolved, resolved with null, or failed all give default(T), e.g. 0 for int.
            get { return Value == null ? default(T) : (T)Value; }
        }

        public IUnityTask<T> Then(Action<T> onResolved, Action<Exception> onFailed = null, Action<float> onProgress = null)
        {
            AddCallback(onResolved == null ? null : new Action(() => onResolved(Result)), onFailed);
            return this;
        }

        public void Resolve(T value)
        {
            Settle(value, null);
        }

        public override void Resolve(object value)
        {
            // The cast comes before Settle, so a value of another type throws InvalidCastException
            // to this caller and leaves the task unsettled.
            Settle(value == null ? default(T) : (T)value, null);
        }

        public IEnumerator Wait(Action<T> onResolved)
        {
            while (!Finished)
                yield return null;
            // Also called after a failure, then with Result at default(T).
            onResolved(Result);
        }
    }
}
