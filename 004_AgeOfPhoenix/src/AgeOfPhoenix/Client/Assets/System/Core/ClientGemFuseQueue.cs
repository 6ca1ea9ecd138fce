/*
 * Mirrors the server's gem fuse queue on the client, holding the gem being fused and its timer id.
 * ApplyChange copies both from the notification's queue through SetState and then calls every
 * listener registered through ListenQueueChanged, even when that queue is null. Each listener is
 * bound to the intersection of this queue's lifetime and the caller's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using AgeOfPhoenix.Client.System;

namespace AgeOfPhoenix.Client.Assets.System.Core {
    public class ClientGemFuseQueue : GemFuseQueue {
        private Lifetime _lifetime;

        private readonly List<Action> _listeners = new List<Action>();

        public ClientGemFuseQueue(Lifetime lifetime) {
            _lifetime = lifetime;
        }

        public void ApplyChange(GemFuseQueueChangeNotification notification) {
            SetState(notification.Queue);

            // Iterating a copy keeps the loop valid if a listener registers another while it runs.
            foreach (var l in _listeners.ToArray()) {
                var tmp = l;
                Catch.Error(() => tmp(), "Exception while firing event GemFuseQueue->QueueChanged: {0}");
            }
        }

        public void SetState(GemFuseQueue gemFuseQueue) {
            // A null queue leaves GemInFuse and TimerId unchanged.
            if (gemFuseQueue == null) {
                return;
            }
            GemInFuse = gemFuseQueue.GemInFuse;
            TimerId = gemFuseQueue.TimerId;
        }

        public void ListenQueueChanged(Lifetime lifetime, Action action) {
            var lt = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _listeners.Add(lt, action);
        }
    }
}
