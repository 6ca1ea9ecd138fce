/*
 * Keeps the client's equipment inventory in sync by applying server deltas item by item and then
 * notifying listeners. ApplyChange adds, replaces or removes entries in Items, keyed by item UID,
 * for each change in the delta, and then calls FireChanged. FireChanged is an override that skips
 * empty deltas and calls each registered listener through Catch.Error. Listeners are registered
 * with a lifetime that is the intersection of the inventory's own lifetime and the caller's.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using AgeOfPhoenix.Client.System;

namespace AgeOfPhoenix.Client.Assets.System.Core {
    public class ClientEquipment : EquipmentInventory {
        private readonly Lifetime _lifetime;

        private readonly List<Action<EquipmentInventoryDelta>> _listeners = new List<Action<EquipmentInventoryDelta>>();

        /// <summary>
        /// The base inventory is built from the global Game.Data.
        /// </summary>
        public ClientEquipment(Lifetime lifetime) : base(Game.Data) {
            _lifetime = lifetime;
        }

        public void ApplyChange(EquipmentInventoryDelta delta) {
            // Changes are applied in the order the delta lists them, so a Discarded change that
            // follows an Added change for the same UID removes it again.
            foreach (var change in delta.Delta) {
                switch (change.Action) {
                    case EquipmentAction.Added:
                        Items.Add(change.Item.UID, change.Item);
                        break;
                    case EquipmentAction.GemsStateChanged:
                    // These three actions carry the updated item, so its entry is removed and
                    // added again under the same UID, replacing the old object.
                    case EquipmentAction.SizeUpdate:
                    case EquipmentAction.Repair:
                        Items.Remove(change.Item.UID);
                        Items.Add(change.Item.UID, change.Item);
                        break;
                    case EquipmentAction.Discarded:
                        Items.Remove(change.Item.UID);
                        break;
                    default:
                        // An unknown action throws partway through the delta, so earlier changes
                        // stay applied and FireChanged is never reached for it.
                        throw new ArgumentOutOfRangeException();
                }
            }
            FireChanged(delta);
        }

        public void ListenForChange(Lifetime lifetime, Action<EquipmentInventoryDelta> action) {
            var lt = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            _listeners.Add(lt, action);
        }

        protected override void FireChanged(EquipmentInventoryDelta inventoryDelta) {
            // A delta with no changes notifies nobody.
            if (inventoryDelta.Delta.Count == 0) {
                return;
            }
            // Listeners run from a copy of the list, and each call is wrapped by Catch.Error with
            // its own message.
            foreach (var l in _listeners.ToArray()) {
                var tmp = l;
                Catch.Error(() => tmp(inventoryDelta), "Exception while firing event in ClientInventory->FireUpdate: {0}");
            }
        }
    }
}
