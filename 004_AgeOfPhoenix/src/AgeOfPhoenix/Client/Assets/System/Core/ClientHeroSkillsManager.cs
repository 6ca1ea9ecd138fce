/*
 * Keeps the client's copy of hero talent levels, keyed by talent id, and tells subscribers when a
 * single talent changes. UpdateFromSnapshot replaces the whole set without notifying anyone.
 * ApplyTalent upserts one entry and then calls every registered listener with it. Readers get one
 * level or a list of all entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;

using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class ClientHeroSkillsManager : IHeroTalentsManager
    {
        private readonly Lifetime _lifetime;
        /// <summary>
        /// Holds one entry per talent id; a later entry with the same id replaces an earlier one.
        /// </summary>
        private readonly Dictionary<string, HeroTalentWithLevel> _talents = new Dictionary<string, HeroTalentWithLevel>();
        private readonly List<Action<HeroTalentWithLevel>> _listeners = new List<Action<HeroTalentWithLevel>>();

        public ClientHeroSkillsManager(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        public void UpdateFromSnapshot(HeroTalents snapshot)
        {
            // Clearing first means talents missing from the new snapshot are dropped rather than
            // kept from the previous state.
            _talents.Clear();

            foreach (var talent in snapshot.Talents)
            {
                _talents[talent.TalentId] = talent;
            }
        }

        public int GetCurrentTalentLevel(string talentId)
        {
            HeroTalentWithLevel talent;
            // Unknown talent ids report level 0 rather than failing.
            return _talents.TryGetValue(talentId, out talent) ? talent.Level : 0;
        }

        public List<HeroTalentWithLevel> GetAllHeroTalents()
        {
            // ToList builds a new list, so callers can change it without touching the dictionary.
            return _talents.Values.ToList();
        }

        private void FireUpdate(HeroTalentWithLevel talentWithLevel)
        {
            foreach (var realAction in _listeners)
            {
                var action = realAction;
                // Each listener runs inside its own Catch.Error call through a per-iteration local
                // copy captured by the lambda.
                Catch.Error(() => action(talentWithLevel), "Exception while firing event in ClientHeroTalentsManager->FireUpdate: {0}");
            }
        }

        public void ListenResearchesChange(Lifetime lifetime, Action<HeroTalentWithLevel> action)
        {
            // Registers the listener against the intersection of this manager's lifetime and the
            // caller's.
            var subTok = Lifetimes.CreateIntersection(_lifetime, lifetime);
            LifetimeUtls.Add(_listeners, subTok.Lifetime, action);
        }

        public void ApplyTalent(HeroTalentWithLevel talent)
        {
            _talents[talent.TalentId] = talent;
            FireUpdate(talent);
        }
    }
}
