/*
 * Keeps the client's copy of the player's item counts and answers equipment and resource queries
 * against the game state. Each stored item is a baseline count with a per-second Delta and a
 * LastUpdate tick, and readers get a projected count computed from the time elapsed since then,
 * clamped by Capacity and MaxValue. ApplyChange and SetState replace baselines, while a timeline
 * action registered by Init projects regenerating items about once a second and reports the
 * changed ones to inventory listeners. ApplyChange first reports resource differences against the
 * old projected counts, then stores the new items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class ClientInventory : IInventory
    {
        /// <summary>
        /// Owner lifetime; every subscription is registered under its intersection with the
        /// subscriber's lifetime.
        /// </summary>
        private readonly Lifetime _lifetime;

        public ClientInventory(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        private readonly List<Action<InventoryItems>> _listeners = new List<Action<InventoryItems>>();
        private readonly List<Action<List<InventoryItem>>> _resourcesListeners = new List<Action<List<InventoryItem>>>();

        /// <summary>
        /// Baselines keyed by Itemid. Projection never writes back here, so stored counts change
        /// only through SetInternal or SetState.
        /// </summary>
        private readonly Dictionary<string, InventoryItem> _items = new Dictionary<string, InventoryItem>();

        /// <summary>
        /// Must be called once for timed projection to reach listeners; until then, projected
        /// counts are seen only when a getter is called.
        /// </summary>
        public void Init()
        {
            Game.Timeline.AddAction(UpdateAllDeltasInternal, 1f, 1f);
        }

        /// <summary>
        /// Each named resource goes through GetEx, so a missing entry yields an item with Count 0
        /// rather than null.
        /// </summary>
        public InventoryItem Food { get { return GetEx("Food"); } }
        public InventoryItem Stone { get { return GetEx("Stone"); } }
        public InventoryItem Iron { get { return GetEx("Iron"); } }
        public InventoryItem Wood { get { return GetEx("Wood"); } }
        public InventoryItem Silver { get { return GetEx("Silver"); } }
        public InventoryItem Gold { get { return GetEx("Gold"); } }
        public InventoryItem XP { get { return GetEx("XP"); } }
        public InventoryItem Energy { get { return GetEx("Energy"); } }
        public InventoryItem Influence { get { return GetEx("Influence"); } }
        public InventoryItem VipPoints { get { return GetEx("VipPoints"); } }
        public InventoryItem HeroSkillPoints { get { return GetEx("HeroSkillPoints"); } }
        public InventoryItem HeroSkillPointsInvaders { get { return GetEx("HeroSkillPointsInvaders"); } }
        public InventoryItem LoyaltyPoints { get { return GetEx("LoyaltyPoints"); } }

        public ulong XpOnLevel { get { return Game.State.Hero.HeroInfo.GetXpOnLevel(XP.Count); } }

        /// <summary>
        /// Share of the current level earned, e.g. 250 XP into a 1000 XP level gives 0.25.
        /// </summary>
        public float XpProgress { get { return (float)XpOnLevel / XpToNextLevel; } }
        public ulong XpToNextLevel { get { return Game.State.Hero.HeroInfo.GetXpToNextLevel(); } }

        /// <summary>
        /// Current energy over the boosted maximum, e.g. 30 of 120 gives 0.25.
        /// </summary>
        public float EnergyFillProgress { get { return (float)Energy.Count / Game.State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyMaxValue); } }

        public List<EquipmentItem> GetEquipmentItems(EquipmentKind kind)
        {
            return Game.State.Equipment.GetAllItems().Where(item => item.IsInCategory(kind)).ToList();
        }

        /// <summary>
        /// An item's slot is read from its descriptor, found through the CroppedId of its
        /// level-cropped descriptor id.
        /// </summary>
        public List<EquipmentItem> GetEquipmentItems(EquipmentSlot slot)
        {
            return
                Game.State.Equipment.GetAllItems()
                    .Where(item => Game.Data.GetEquipmentItemDescriptor(new ItemId(item.EquipmentDescriptorWithLevelCroppedId).CroppedId).EquipmentSlot == slot)
                    .ToList();
        }


        /// <summary>
        /// An item belongs to a set when its descriptor has a non-empty CroppedSetId.
        /// </summary>
        public List<EquipmentItem> GetEquipmentSetItems()
        {
            return
                Game.State.Equipment.GetAllItems()
                    .Where(item => !String.IsNullOrEmpty(Game.Data.GetEquipmentItemDescriptor(item.CroppedId()).CroppedSetId))
                    .ToList();
        }

        public List<EquipmentItem> GetEquippedItems()
        {
            return Game.State.Equipment.GetAllItems().Where(item => item.IsEquipped).ToList();
        }

        public List<EquipmentItem> GetEquippedSetItems()
        {
            return
                Game.State.Equipment.GetAllItems()
                    .Where(item => item.IsEquipped)
                    .Where(item => !String.IsNullOrEmpty(Game.Data.GetEquipmentItemDescriptor(item.CroppedId()).CroppedSetId))
                    .ToList();
        }
		
		/// <summary>
		/// Returns each set whose every component is equipped, listed once. With components A, B
		/// and C, equipping A and B adds nothing; equipping all three adds the set once even though
		/// the loop reaches it three times.
		/// </summary>
		public List<SetDescriptor> GetEquippedSets()
        {
            List<SetDescriptor> result = new List<SetDescriptor>();
            List<EquipmentItem> equippedSetItems = GetEquippedSetItems();

            foreach (var equipmentItem in equippedSetItems)
            {
                EquipmentDescriptor itemDescriptor = Game.Data.GetEquipmentItemDescriptor(equipmentItem.CroppedId());
                SetDescriptor setDescriptor = Game.Data.GetEquipmentSetDescriptor(itemDescriptor.CroppedSetId);
                // Components are checked only against equipped set items, so an unequipped copy
                // doesn't count toward completion.
                bool isEquippedSetMain = setDescriptor.EquipmentComponentsCroppedIds.All(id => equippedSetItems.Count(equipmentItem1 => equipmentItem1.CroppedId() == id) != 0);

                if (isEquippedSetMain && !result.Contains(setDescriptor))
                {
                    result.Add(setDescriptor);
                }
            }

            return result;
        }

        public EquipmentItem GetEquipmentItem(EquipmentDescriptor descriptor)
        {
            return Game.State.Equipment.GetAllItems().Find(item => descriptor.CroppedId == item.CroppedId());
        }

        /// <summary>
        /// Matches on the level-qualified id, so it returns a copy at a specific level, unlike the
        /// descriptor overload.
        /// </summary>
        public EquipmentItem GetEquipmentItem(string equipmentDescriptorWithLevelCroppedId)
        {
            return Game.State.Equipment.GetAllItems().Find(item => equipmentDescriptorWithLevelCroppedId == item.EquipmentDescriptorWithLevelCroppedId);
        }

        public List<EquipmentItem> GetEquipmentItems(string EquipmentCroppedId)
        {
            return Game.State.Equipment.GetAllItems().FindAll(item => EquipmentCroppedId == item.CroppedId());
        }

        public bool IsItemPresentInInventory(string croppedId)
        {
            return Game.State.Equipment.GetAllItems().Any(item => item.CroppedId() == croppedId);
        }

        public bool IsItemInSet(string croppedId)
        {
            return !string.IsNullOrEmpty(Game.Data.GetEquipmentItemDescriptor(croppedId).CroppedSetId);
        }

        public List<InventoryItem> GetMaterials()
        {
            // Goes through AllItems, which runs a projection pass first; the returned counts are
            // stored baselines, and zero-count entries are dropped.
            return this.AllItems().Where(i => (i.Kind == ItemKind.Material) && (i.Count != 0)).ToList();
        }
        public List<InventoryItem> GetGems()
        {
            return this.AllItems().Where(i => (i.Kind == ItemKind.Gem) && (i.Count != 0)).ToList();
        }

        private void CheckItemKind(string itemId)
        {
        }

        /// <summary>
        /// Projects item to the current time without storing anything. Returns the same instance
        /// with wasUpdated false when Delta is zero, the count can't move or no time has passed;
        /// otherwise a new item keeping the old LastUpdate.
        /// </summary>
        private InventoryItem UpdateItemInternal(InventoryItem item, out bool wasUpdated)
        {
            CheckItemKind(item.Itemid);
            wasUpdated = false;
            if (Math.Abs(item.Delta) > double.Epsilon)
            {
                // A draining item already at zero stays at zero.
                if (item.Delta < 0 && item.Count == 0) return item;
                // A regenerating item at or above Capacity stops only when MaxValue is set; with
                // MaxValue 0 it falls through to the capacity check below.
                if (item.Delta > 0 && item.Count >= item.Capacity && item.MaxValue != 0) return item;
                long secondsPassed = Game.TimeSource.Now.Subtract(new LocalTicks(item.LastUpdate)).TotalSeconds;
                if (secondsPassed <= 0) return item;
                if (Math.Abs(item.Delta * secondsPassed) < double.Epsilon) return item;

                double newCount;
                double countDelta = item.Delta * secondsPassed;
                // Growth past Capacity stops at Capacity but never lowers a count already above
                // it: count 90, capacity 100, delta 2 over 10 seconds gives 110, so 100; a count
                // of 120 stays 120.
                if (item.Count + countDelta > item.Capacity)
                    newCount = Math.Max(item.Count, item.Capacity);
                else
                    newCount = item.Count + countDelta;
                // Negative deltas can overshoot below zero; clamp before the unsigned conversion.
                if (newCount < 0)
                    newCount = 0;
                
                // MaxValue 0 means no hard cap; otherwise it bounds the result even above
                // Capacity.
                if (item.MaxValue != 0)
                    if (newCount > item.MaxValue)
                        newCount = item.MaxValue;

                wasUpdated = true;
                // LastUpdate stays at the baseline time because Count here is recomputed from the
                // stored baseline on every call, not accumulated.
                return new InventoryItem
                {
                    Itemid = item.Itemid,
                    Count = Convert.ToUInt64(newCount),
                    Delta = item.Delta,
                    MaxValue = item.MaxValue,
                    Capacity = item.Capacity,
                    LastUpdate = item.LastUpdate
                };
            }
            else
            {
                return item;
            }
        }

        private InventoryItem SetInternal(string itemId, ulong count)
        {
            CheckItemKind(itemId);
            return this.SetInternal(new InventoryItem { Itemid = itemId, Count = count });
        }

        /// <summary>
        /// Overwrites any existing entry with the same Itemid.
        /// </summary>
        private InventoryItem SetInternal(InventoryItem item)
        {
            CheckItemKind(item.Itemid);
            _items[item.Itemid] = item;
            return item;
        }

        /// <summary>
        /// Triggers a projection pass, which may notify inventory listeners, before copying the
        /// stored values.
        /// </summary>
        public List<InventoryItem> AllItems()
        {
            UpdateAllDeltasInternal();
            return _items.Values.ToList();
        }

        /// <summary>
        /// Projects only items with a nonzero Delta and fires inventory listeners once with the
        /// items whose projected count moved; nothing is stored.
        /// </summary>
        private void UpdateAllDeltasInternal()
        {
            InventoryItems changes = new InventoryItems();
      
            foreach (var item in _items.Where(pair => Math.Abs(pair.Value.Delta) > double.Epsilon))
            {
                bool wasUpdated;
                InventoryItem newItem = UpdateItemInternal(item.Value, out wasUpdated);
                if (wasUpdated)
                {
                    changes.Items.Add(newItem);
                }
            }

            if (changes.Items.Count <= 0) return;

            FireInventoryChanged(changes);
        }

        /// <summary>
        /// Copies stored baselines, not projected counts, so SetState can restore them unchanged.
        /// </summary>
        public List<InventoryItem> GetSnapshot()
        {
            return _items.Values.ToList();
        }

        /// <summary>
        /// Replaces everything without notifying listeners; for duplicate ids the later item wins.
        /// </summary>
        public void SetState(List<InventoryItem> snapshot)
        {
            _items.Clear();
            foreach (InventoryItem item in snapshot)
            {
                _items[item.Itemid] = item;
            }
        }

        /// <summary>
        /// Projected count, or 0 when the id is unknown.
        /// </summary>
        public ulong Get(string itemId)
        {
            InventoryItem item;
            if (_items.TryGetValue(itemId, out item))
            {
                bool wasUpdated;
                item = UpdateItemInternal(item, out wasUpdated);
                return item.Count;
            }
            return 0;
        }

        public InventoryItem GetEx(string itemId)
        {
            InventoryItem item;
            if (_items.TryGetValue(itemId, out item))
            {
                bool wasUpdated;
                return UpdateItemInternal(item, out wasUpdated);
            }
            return new InventoryItem { Itemid = itemId };
        }

        /// <summary>
        /// Resource listeners must run before the loop stores anything, because
        /// FireResourcesChanged compares incoming counts with the still-old projected values.
        /// </summary>
        public void ApplyChange(InventoryItems delta)
        {
            InventoryItems inventoryDelta = new InventoryItems();

            FireResourcesChanged(delta);

            foreach (InventoryItem item in delta.Items)
            {
                if (item.Itemid == null)
                    continue;
                // Restamps the incoming item so its Delta projects forward from now; the caller's
                // item objects are changed and stored as is.
                item.LastUpdate = Game.TimeSource.Now.Ticks;
                inventoryDelta.Items.Add(SetInternal(item));
            }

            FireInventoryChanged(inventoryDelta);
        }
		
        public void SubsribeResourcesDeltaChanged(Lifetime lifetime, Action<List<InventoryItem>> action)
        {
            Lifetime resultLifetime = Lifetimes.CreateIntersection (_lifetime, lifetime).Lifetime;
            _resourcesListeners.Add (resultLifetime, action);
        }

        public void OnListenInventoryChanged(Lifetime lifetime, Action<InventoryItems> action)
        {
            Lifetime resultLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;

            _listeners.Add(resultLifetime, action);
        }				
		
		/// <summary>
		/// Builds a list of count differences for resources and VIP points, e.g. incoming 650
		/// against a projected 500 gives Delta 150, skipping zero differences, and fires only when
		/// some remain.
		/// </summary>
		private void FireResourcesChanged(InventoryItems inventoryDelta)
        {
            if (inventoryDelta.Items.Count == 0)
                return;
            var delta = new List<InventoryItem>();
            foreach (InventoryItem item in inventoryDelta.Items.ToList())
            {
                if (item.IsResource()
                    || item.Kind == ItemKind.VipPoints)
                {
                    int countDelta = (int)item.Count - (int)Get(item.Itemid, new LocalTicks(item.LastUpdate));
                    if(countDelta == 0) continue;

                    delta.Add(new InventoryItem 
                        {
                            Delta = countDelta,
                            Itemid = item.Itemid 
                        });
                }
            }

            if (delta.Count == 0)
                return;

            // Iterates a copy so listeners can subscribe during the call, and wraps each call
            // separately in Catch.Error.
            foreach (var action in _resourcesListeners.ToArray())
            {
                var tmp = action;
                AgeOfPhoenix.Client.System.Catch.Error(() => tmp(delta), "Exception while firing event in ClientInventory->FireResourcesChanged: {0}");
            }
        }

        private void FireInventoryChanged(InventoryItems inventoryDelta)
        {
            if (inventoryDelta.Items.Count == 0)
                return;

            // Same copy-and-wrap pattern as resource listeners, but passes the whole delta
            // unchanged.
            foreach (var listener in _listeners.ToArray())
            {
                var tmp = listener;
                AgeOfPhoenix.Client.System.Catch.Error(() => tmp(inventoryDelta), "Exception while firing event in ClientInventory->FireInventoryChanged: {0}");
            }
        }

        public ulong GetResource(ResourceType resourceType) { return this.Get(resourceType.ToItemId()); }
        /// <summary>
        /// The tick argument is ignored; projection always uses the current time.
        /// </summary>
        public ulong Get(string itemId, LocalTicks currentTicks) { return Get(itemId); }
        public InventoryItem GetEx(string itemId, LocalTicks currentTicks) { return GetEx(itemId); }

        public ulong GetBoostsCountByKind(BoostKind boostKind)
        {
            // Booster items are recognised by the "Booster" id prefix, and their kind comes from
            // the booster data. Stored counts are summed without projection.
            var boosterItems = _items.Values.ToList().FindAll(item => item.Itemid.StartsWith("Booster") && Game.Data.GetBooster(item.Itemid).Value.Kind == boostKind);
            ulong count = 0;
            boosterItems.ForEach(i => count += i.Count);

            return count;
        }
        public ulong GetTotalBoostsCount()
        {
            // Counts every booster regardless of kind, using stored counts.
            var boosterItems = _items.Values.ToList().FindAll(item => item.Itemid.StartsWith("Booster"));
            ulong count = 0;
            boosterItems.ForEach(i => count += i.Count);

            return count;
        }
    }
}
