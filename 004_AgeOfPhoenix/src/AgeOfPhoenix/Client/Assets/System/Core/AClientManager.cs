/*
 * Base class for client managers, tracking whether a manager has finished initializing and
 * notifying registered listeners when it has. Subclasses override the Initialize coroutine; the
 * default yields nothing. FinalizeInit sets the inited flag and then calls each listener
 * registered through SubscribeOnManagerInitedAction, passing each one to Catch.Error with its own
 * error message format.
 */
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public abstract class AClientManager
    {
        protected Lifetime dao;

        public virtual IEnumerator Initialize()
        {
            yield break;
        }

        private List<global::System.Action> _listenersOnInited;
        
        public bool IsInited { get { return _isInited; } }
        protected bool _isInited;

        public void FinalizeInit()
        {
            _isInited = true;
            
            // The flag is already set at this point, so IsInited is true even when no listener was
            // ever subscribed.
            if (_listenersOnInited == null)
            {
                return;
            }

            foreach (var listener in _listenersOnInited)
            {
                global::System.Action listener1 = listener;
                Catch.Error(() => { listener1(); }, "Exception while firing event AClientManager.FinalizeInit: {0}");
            }
        }
        
        public void SubscribeOnManagerInitedAction(Lifetime lifetime, global::System.Action onInitedAction)
        {
            if (_listenersOnInited == null)
            {
                _listenersOnInited = new List<global::System.Action>();
            }

            // This Add overload takes the lifetime and comes from the Extensions namespace. A
            // listener added after FinalizeInit has run is only called if FinalizeInit runs again.
            _listenersOnInited.Add(lifetime, onInitedAction);
        }
        
    }
}
