/*
 * Client-side boost bag that feeds incoming boost lists into the totals kept by BoostsBagBase and
 * tells subscribers the new per-kind totals. ApplyChange applies a list and then notifies, while
 * SetState applies a snapshot without notifying, so listeners see only incremental changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class ClientBoostsBag : BoostsBagBase, ISimpleBoostsBag
    {
        private readonly List<Action<SimpleBoostsList>> _listeners = new List<Action<SimpleBoostsList>>();
        private readonly Lifetime _lifetime;

        public ClientBoostsBag(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        protected override IGameDataStorage GameDataStorage
        {
            get { return Game.Data; }
        }

        protected override bool ApplyHeroBoosts
        {
            get { return !Game.State.Hero.InMarch; }
        }

        public void ApplyChange(ExtendedBoostList items)
        {
            var changed = ApplyBoostListInternal(items);
            FireChanged(changed);
        }

        /// <summary>
        /// Only entries for which AddInternal reports added are copied into the result, so it can
        /// be shorter than the input or empty.
        /// </summary>
        private ExtendedBoostList ApplyBoostListInternal(ExtendedBoostList items)
        {
            var changedTotally = new ExtendedBoostList();
            bool added;
            foreach (var item in items.Boosts)
            {
                var changed = AddInternal(item.BoostWithProvider, item.Value, out added);
                if (added) changedTotally.Boosts.Add(changed);
            }
            return changedTotally;
        }

        private void FireChanged(ExtendedBoostList boosts)
        {
            if (boosts.Boosts.Count == 0) return;

            // Listeners get one entry per distinct boost kind with its current total, not the raw
            // deltas: three changed boosts, two of kind A and one of kind B, produce a two-entry
            // list.
            var boostKinds = boosts.Boosts.Select(x => x.BoostWithProvider.BoostKind).Distinct();
            var toFire = new SimpleBoostsList
            {
                Boosts = boostKinds.Select(x => new SimpleBoostValue {Value = GetCurrentValue(x), Kind = x}).ToList()
            };
            // The listener list is copied first, so a listener that subscribes or unsubscribes
            // during the call does not disturb the loop; each call goes through Catch.Error.
            foreach (var listener in _listeners.ToArray())
            {
                var tmp = listener;
                Catch.Error(() => tmp(toFire), "Exception while firing event in ClientBoostsBag->FireChanged: {0}");
            }
        }

        public void ListenBoostChange(Lifetime lifetime, Action<SimpleBoostsList> action)
        {
            // The subscription uses the intersection of the bag's lifetime and the caller's, so it
            // ends when either ends.
            var l = Lifetimes.CreateIntersection(_lifetime, lifetime).Lifetime;
            LifetimeUtls.Add(_listeners, l, action);
        }

        public void SetState(ExtendedBoostList snapshot)
        {
            ApplyBoostListInternal(snapshot);
        }
    }
}
