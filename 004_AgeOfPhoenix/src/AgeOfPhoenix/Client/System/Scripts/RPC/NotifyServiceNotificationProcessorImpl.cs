/*
 * Fans incoming server notifications out to two kinds of listener. Catch-all handlers receive
 * every method name with its data, and other handlers are registered for one method name in a
 * per-name table. Each subscription is added under a lifetime intersected from the processor's own
 * lifetime and the subscriber's. Call runs the catch-all handlers first, then the ones for the
 * given name, logging any handler's exception and moving on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.RPC
{
    public class NotifyServiceNotificationProcessorImpl : NotifyServiceNotificationProcessor
    {
        private readonly Lifetime _lifetime;

        public NotifyServiceNotificationProcessorImpl(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        private readonly Dictionary<string, List<Action<object>>> _callsTable =
            new Dictionary<string, List<Action<object>>>();

        private readonly List<Action<string, object>> _calls = new List<Action<string, object>>();

        public NotifyServiceNotificationProcessorImpl Subscribe(Lifetime lifetime,
            Action<string, object> actionDelegate)
        {
            var lifetimeDefinition = Lifetimes.CreateIntersection(_lifetime, lifetime);
            _calls.Add(lifetimeDefinition.Lifetime, actionDelegate);
            // Returns the processor so a caller can create and subscribe in one expression, as
            // RpcClient2 does.
            return this;
        }


        protected override void Subscribe(string methodName, Lifetime lifetime, Action<object> actionDelegate)
        {
            List<Action<object>> lst;
            // The list for a name is created on its first subscription; later subscriptions to the
            // same name append to it.
            if (!_callsTable.TryGetValue(methodName, out lst))
            {
                lst = new List<Action<object>>();
                _callsTable[methodName] = lst;
            }

            var lifetimeDefinition = Lifetimes.CreateIntersection(_lifetime, lifetime);
            lst.Add(lifetimeDefinition.Lifetime, actionDelegate);
        }

        protected override object Deserialize(Type messageType, object data)
        {
            // Notification data must be a byte array; any other object fails the cast with
            // InvalidCastException.
            using (var ms = new MemoryStream((byte[]) data))
                return OurSerializer.Deserialize(messageType, ms);
        }

        protected override void Call(string methodName, object data)
        {
            if (_calls.Count != 0)
            {
                // Iterating a copy keeps the loop valid if a handler subscribes during dispatch,
                // which would otherwise throw because the list changed while being enumerated.
                foreach (var action in _calls.ToArray())
                {
                    try
                    {
                        action(methodName, data);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogException(ex);
                    }
                }
            }

            List<Action<object>> lst;
            // A name nobody subscribed to stops here, after the catch-all handlers have already
            // run.
            if (!_callsTable.TryGetValue(methodName, out lst))
                return;

            foreach (var action in lst.ToArray())
            {
                try
                {
                    action(data);
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                }
            }
        }
    }
}
