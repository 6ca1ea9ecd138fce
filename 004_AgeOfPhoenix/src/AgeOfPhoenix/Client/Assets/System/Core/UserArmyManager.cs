/*
 * Holds the player's UserArmyState set by SetState and keeps it current by applying each
 * CityArmyChangedNotification's deltas to its troop lists, then notifying listeners. The list
 * properties read straight through to that state, so SetState has to run before they or
 * ArmyChanged are used. Listeners stay registered until either this manager's lifetime or their
 * own ends. Count helpers look up or sum troop amounts by unit type, either in the city only or
 * across city, joint-attack and out-of-city troops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using ArmyState = MelteLio.StrategyX.Common.Api.ArmyState;
using ArmyStateEx = MelteLio.StrategyX.Common.Api.ArmyStateEx;
using AutoHealArmyData = MelteLio.StrategyX.Common.Api.AutoHealArmyData;
using Troop = MelteLio.StrategyX.Common.Api.Troop;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class UserArmyManager : IUserArmyManager
    {
        public List<Troop> CityArmy => UserArmy.CityTroops;
        public List<Troop> Training => UserArmy.TrainQueue;
        public List<Troop> BeastTraining => UserArmy.BeastsTrainQueue;
        public List<Troop> OutOfCityArmy => UserArmy.OutOfCityTroops;
        public List<Troop> WoundedArmy => UserArmy.WoundedTroops;
        public List<AutoHealArmyData> HealingQueue => UserArmy.HealingQueues;
        public List<Troop> HealingArmy => UserArmy.HealingQueue;
        public List<Troop> DeadArmy => UserArmy.DeadTroops;

        private readonly Lifetime _lifetime;

        public UserArmyManager(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        private readonly List<Action<CityArmyChangedNotification>> _listeners = new List<Action<CityArmyChangedNotification>>();
        public void ListenArmyChange(Lifetime lifetime, Action<CityArmyChangedNotification> action)
        {
            var connectionLifetime = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            LifetimeUtls.Add(_listeners, connectionLifetime, action);
        }

        public void SetState(UserArmyState userArmy)
        {
            UserArmy = userArmy;
        }
        public void ArmyChanged(CityArmyChangedNotification evt)
        {
            // Deltas edit the existing lists in place, so references obtained earlier through
            // CityArmy and the other properties see the changes.
            ArmyStateEx.ApplyDelta(UserArmy.CityTroops, evt.Delta.CityDelta);
            ArmyStateEx.ApplyDelta(UserArmy.HealingQueue, evt.Delta.HealingQueueDelta);
            ArmyStateEx.ApplyDelta(UserArmy.OutOfCityTroops, evt.Delta.OutOfCityDelta);
            ArmyStateEx.ApplyDelta(UserArmy.TrainQueue, evt.Delta.TrainQueueDelta);
            ArmyStateEx.ApplyDelta(UserArmy.BeastsTrainQueue, evt.Delta.BeastsTrainQueueDelta);
            ArmyStateEx.ApplyDelta(UserArmy.WoundedTroops, evt.Delta.WoundedDelta);
            ArmyStateEx.ApplyDelta(UserArmy.DeadTroops, evt.Delta.DeadDelta);
            UserArmy.HealingQueues = GetNewHealingQueues(UserArmy.HealingQueues, evt.Delta.HealingQueuesDeltas);
                
            // Notify listeners
            for (var i = _listeners.Count - 1; i >= 0; i--)
            {
                try
                {
                    _listeners[i](evt);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
        
        public bool IsTrainQueueEmpty() {
            return UserArmy.TrainQueue.Count == 0;
        }
        
        public bool IsBeastsTrainQueueEmpty()
        {
            return UserArmy.BeastsTrainQueue.Count == 0;
        }

        public bool IsHealQueueEmpty() {
            return UserArmy.HealingQueue.Count == 0;
        }

        public UserArmyState UserArmy { get; private set; }

        /// <summary>
        /// Rebuilt on every read; wounded, healing, dead and training troops are not part of this
        /// sum.
        /// </summary>
        public ArmyState GetTotalConsumingArmy =>
            ArmyStateEx.Sum(new[] {
                UserArmy.CityTroops,
                UserArmy.JointAttackTroops,
                UserArmy.OutOfCityTroops
            });
        
        public ulong GetAmountInCity(CombatUnitType unitType)
        {
            // Uses the first troop entry of that unit type and returns 0 when the city has none.
            var troop = CityArmy.FirstOrDefault(t => t.CombatUnitType.Equals(unitType)); 
            return troop == null ? 0 : troop.Amount;
        }
        
        public ulong GetAmountInCityTotal()
        {
            ulong cityTroops = 0;
            // Adds every city entry regardless of unit type, e.g. entries of 120 and 30 give 150.
            CityArmy.ForEach((t) => cityTroops += t.Amount);
            return cityTroops;
        }
        
        public ulong GetTotalAmount(CombatUnitType unitType)
        {
            // Same lookup as GetAmountInCity, but over the summed city, joint-attack and
            // out-of-city troops, recomputed on each call.
            var troop = GetTotalConsumingArmy.Troops.FirstOrDefault(t => t.CombatUnitType.Equals(unitType)); 
            return troop == null ? 0 : troop.Amount;
        }
        
        /// <summary>
        /// Applies the deltas in order, editing the source list in place: a HealingQueueRemoved delta removes its
        /// timer's entry, any other adds one.
        /// </summary>
        private List<AutoHealArmyData> GetNewHealingQueues(List<AutoHealArmyData> source, List<HealingQueueDelta> deltaList) {
            var sourcesList = source;
            foreach (var delta in deltaList) {
                if (delta.ChangeKind == HealingQueueChangeKind.HealingQueueRemoved) {
                    // Removes every entry with that timer id; a timer not in the list leaves it
                    // unchanged.
                    sourcesList.RemoveAll(s => s.TimerId.Equals(delta.AssociatedTimerId));
                    continue;
                }

                // A non-remove delta is skipped when an entry for its timer already exists, so a
                // repeated delta adds no duplicate and the existing entry's InProgress is not
                // updated.
                var autoHealArmyData = sourcesList.FindAll(a => a.TimerId.Equals(delta.AssociatedTimerId));
                if (autoHealArmyData.Count > 0) continue;

                sourcesList.Add(new AutoHealArmyData {
                    InProgress = delta.InProgress,
                    TimerId = delta.AssociatedTimerId
                });
            }
            // Returns the same list instance it was given, so the assignment in ArmyChanged keeps
            // the original reference.
            return sourcesList;
        }
    }
}
