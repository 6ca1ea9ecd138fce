/*
 * Keeps the client's copy of the crafting queue in step with server change notifications and tells
 * registered listeners after each change. ApplyChange copies the four crafting fields from the
 * notification's queue through SetState and then calls every listener. Listeners are added with a
 * lifetime that is the intersection of the queue's own lifetime and the caller's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System;

namespace AgeOfPhoenix.Client.Assets.System.Core {
    public class ClientCraftQueue : CraftQueue {
        private readonly Lifetime _lifetime;

        private readonly List<Action> _listeners = new List<Action>();

        public ClientCraftQueue(Lifetime lifetime) {
            _lifetime = lifetime;
        }

        /// <summary>
        /// Listeners are called even when the notification's queue is null and SetState left every
        /// field unchanged.
        /// </summary>
        public void ApplyChange(CraftQueueChangeNotification craftQueue) {
            SetState(craftQueue.Queue);

            // Iterating a snapshot keeps the loop valid if a listener adds to the list while it
            // runs; tmp gives each lambda its own copy of the loop variable.
            foreach (var l in _listeners.ToArray()) {
                var tmp = l;
                Catch.Error(() => tmp(), "Exception while firing event CraftQueue->QueueChanged: {0}");
            }
        }

        public void SetState(CraftQueue craftQueue) {
            // A null queue is ignored, so the previous state stays as it was.
            if (craftQueue == null) {
                return;
            }
            CraftingEquipment = craftQueue.CraftingEquipment;
            CraftingTimer =  craftQueue.CraftingTimer;
            CraftedFrom = craftQueue.CraftedFrom;
            CraftedFromItem = craftQueue.CraftedFromItem;
        }

        public void ListenQueueChanged(Lifetime lifetime, Action action) {
            // The registration is bound to the intersection of the queue's lifetime and the
            // caller's, not to either one alone.
            var lt = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _listeners.Add(lt, action);
        }
    }
}
