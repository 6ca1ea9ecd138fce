// Stand-in for UnityEngine.Events (Unity 5.5/5.6): UnityAction delegates and UnityEvent with run-time listeners.
// Listeners are not serialized, so an Instantiate copy starts with none, as the engine's run-time listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// A listener with no arguments.
    /// </summary>
    public delegate void UnityAction();

    /// <summary>
    /// A listener with one argument.
    /// </summary>
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// A listener with two arguments.
    /// </summary>
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    /// <summary>
    /// The base of UnityEvents: a list of listeners called in the order they were added.
    /// </summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized]
        private List<Delegate> _listeners;

        internal List<Delegate> Listeners
        {
            get { return _listeners ?? (_listeners = new List<Delegate>()); }
        }

        public void RemoveAllListeners()
        {
            Listeners.Clear();
        }

        internal void Add(Delegate listener)
        {
            Listeners.Add(listener);
        }

        internal void Remove(Delegate listener)
        {
            Listeners.Remove(listener);
        }

        /// <summary>
        /// The listeners as they are when the event fires, so one may remove itself while it runs.
        /// </summary>
        internal Delegate[] Snapshot()
        {
            return Listeners.ToArray();
        }
    }

    /// <summary>
    /// An event with no arguments.
    /// </summary>
    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            Add(call);
        }

        public void Invoke()
        {
            foreach (Delegate listener in Snapshot())
            {
                ((UnityAction)listener)();
            }
        }
    }

    /// <summary>
    /// An event with one argument.
    /// </summary>
    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            Remove(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Delegate listener in Snapshot())
            {
                ((UnityAction<T0>)listener)(arg0);
            }
        }
    }

    /// <summary>
    /// An event with three arguments; the client adds no listener to one, so it calls none.
    /// </summary>
    [Serializable]
    public abstract class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void Invoke(T0 arg0, T1 arg1, T2 arg2)
        {
        }
    }
}
