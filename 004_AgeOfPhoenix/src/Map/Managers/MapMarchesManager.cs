/*
 * Holds the march visuals currently known on the map, keyed by march id, and turns incoming data
 * into added, updated and removed signals for map views. Single marches are added or updated one
 * at a time. The list overload of Update treats its argument as the full current set and diffs it
 * against the dictionary. The signals and the clearing on dispose are bound to the lifetime passed
 * to the constructor.
 */
using System;
using System.Collections.Generic;
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace Map.Managers
{
    public class MapMarchesManager : IDisposable
    {
        private readonly Signal<MarchVisualData> _onMarchAdded;
        private readonly Signal<MarchId> _onMarchRemoved;
        private readonly Signal<MarchVisualData> _onMarchUpdated;
        private readonly Dictionary<MarchId, MarchVisualData> _map;
        
        public MapMarchesManager(MapKingdomManager manager, Lifetime lifetime)
        {
            _map = new Dictionary<MarchId, MarchVisualData>();
            _onMarchAdded = new Signal<MarchVisualData>(lifetime);
            _onMarchRemoved = new Signal<MarchId>(lifetime);
            _onMarchUpdated = new Signal<MarchVisualData>(lifetime);
            lifetime.AddAction(Dispose);
        }

        /// <summary>
        /// Appends to the given list without clearing it; a new list is made only when none is
        /// passed.
        /// </summary>
        public List<MarchVisualData> GetMarches(List<MarchVisualData> result = null)
        {
            if (result == null)
            {
                result = new List<MarchVisualData>();
            }
            foreach (var marchVisualData in _map.Values)
            {
                result.Add(marchVisualData);
            }
            return result;
        }

        public void SubscribeOnMarchAdded(Lifetime lifetime, Action<MarchVisualData> listener)
        {
            _onMarchAdded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnMarchRemoved(Lifetime lifetime, Action<MarchId> listener)
        {
            _onMarchRemoved.Subscribe(lifetime, listener);
        }

        public void SubscribeOnMarchUpdated(Lifetime lifetime, Action<MarchVisualData> listener)
        {
            _onMarchUpdated.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// A march whose id is already known is routed to Update, so a repeated id fires an updated
        /// event instead of throwing.
        /// </summary>
        public void Add(MarchVisualData march)
        {
            if (!_map.TryGetValue(march.MarchId, out _))
            {
                _map.Add(march.MarchId, march);
                _onMarchAdded.Fire(march);
            }
            else
            {
                Update(march);
            }
        }

        public void Remove(MarchId marchId)
        {
            if (_map.TryGetValue(marchId, out _))
            {
                _map.Remove(marchId);
                _onMarchRemoved.Fire(marchId);
            }
        }

        /// <summary>
        /// Full-set sync. For a map holding A and B and an incoming list of B and C, A is removed,
        /// C is added and B is updated, and the events fire in that order: removals, then
        /// additions, then updates. A new id must not appear twice in the list, because the second
        /// copy would make Dictionary.Add throw.
        /// </summary>
        public void Update(List<MarchVisualData> marches)
        {
            var toDelete = ListPool<MarchId>.Pop();
            var toUpdate = ListPool<MarchVisualData>.Pop();
            var toAdd = ListPool<MarchVisualData>.Pop();
            
            // Every known march starts out assumed gone; each match found below takes it back out
            // of this list.
            foreach (var march in _map.Keys)
            {
                toDelete.Add(march);
            }
            
            foreach (var march in marches)
            {
                if (_map.TryGetValue(march.MarchId, out _))
                {
                    toUpdate.Add(march);
                    toDelete.Remove(march.MarchId);
                }
                else
                {
                    toAdd.Add(march);
                }
            }
            
            foreach (var marchId in EnumerablePool.Enumerator(toDelete))
            {
                _map.Remove(marchId);
                _onMarchRemoved.Fire(marchId);
            }
            
            foreach (var march in EnumerablePool.Enumerator(toAdd))
            {
                _map.Add(march.MarchId, march);
                _onMarchAdded.Fire(march);
            }
            
            foreach (var march in EnumerablePool.Enumerator(toUpdate))
            {
                _map[march.MarchId] = march;
                _onMarchUpdated.Fire(march);
            }
            
            // The pooled lists return to the pool only after all events have fired.
            toUpdate.Push();
            toAdd.Push();
            toDelete.Push();
        }

        /// <summary>
        /// Only replaces marches already in the dictionary; an unknown id is dropped silently,
        /// unlike Add.
        /// </summary>
        public void Update(MarchVisualData march)
        {
            if (_map.TryGetValue(march.MarchId, out _))
            {
                _map[march.MarchId] = march;
                _onMarchUpdated.Fire(march);
            }
        }

        public void RemoveAll()
        {
            // The marches are snapshotted before clearing so each removal event can still name its
            // id, and listeners already see an empty map when the events arrive.
            var objects = GetMarches(ListPool<MarchVisualData>.Pop());
            _map.Clear();
            foreach (var march in EnumerablePool.Enumerator(objects))
            {
                _onMarchRemoved.Fire(march.MarchId);
            }
            objects.Push();
        }

        public void Dispose()
        {
            _map.Clear();
        }
    }
}
