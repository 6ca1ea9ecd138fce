using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Holds the handlers of a signal. A handler stays until the lifetime it was subscribed with
    /// ends; all go when the owner lifetime ends, and later subscriptions and fires do nothing.
    /// Fire calls the handlers subscribed at that moment, in order, and logs a handler's exception
    /// without stopping the others.
    /// </summary>
    public abstract class ASignalBase<THandler> where THandler : class
    {
        private readonly List<THandler> _handlers = new List<THandler>();
        private readonly Lifetime _owner;

        protected ASignalBase(Lifetime owner)
        {
            _owner = owner;
            owner.AddAction(Clear);
        }

        protected void Add(Lifetime lifetime, THandler handler)
        {
            if (_owner.IsTerminated || lifetime.IsTerminated)
                return;

            lock (_handlers)
            {
                _handlers.Add(handler);
            }
            lifetime.AddAction(() => Remove(handler));
        }

        protected void Invoke(Action<THandler> call)
        {
            THandler[] handlers;
            lock (_handlers)
            {
                if (_handlers.Count == 0)
                    return;
                handlers = _handlers.ToArray();
            }

            foreach (var handler in handlers)
            {
                try
                {
                    call(handler);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private void Remove(THandler handler)
        {
            lock (_handlers)
            {
                _handlers.Remove(handler);
            }
        }

        private void Clear()
        {
            lock (_handlers)
            {
                _handlers.Clear();
            }
        }
    }

    /// <summary>
    /// A signal without arguments.
    /// </summary>
    public class Signal : ASignalBase<Action>
    {
        public Signal(Lifetime owner) : base(owner)
        {
        }

        public void Subscribe(Lifetime lifetime, Action handler)
        {
            Add(lifetime, handler);
        }

        public void Fire()
        {
            Invoke(handler => handler());
        }
    }

    /// <summary>
    /// A signal with one argument.
    /// </summary>
    public class Signal<T> : ASignalBase<Action<T>>, ISignal<T>
    {
        public Signal(Lifetime owner) : base(owner)
        {
        }

        public void Subscribe(Lifetime lifetime, Action<T> handler)
        {
            Add(lifetime, handler);
        }

        public void Fire(T value)
        {
            Invoke(handler => handler(value));
        }
    }

    /// <summary>
    /// A signal with two arguments.
    /// </summary>
    public class Signal<T1, T2> : ASignalBase<Action<T1, T2>>
    {
        public Signal(Lifetime owner) : base(owner)
        {
        }

        public void Subscribe(Lifetime lifetime, Action<T1, T2> handler)
        {
            Add(lifetime, handler);
        }

        public void Fire(T1 first, T2 second)
        {
            Invoke(handler => handler(first, second));
        }
    }
}
