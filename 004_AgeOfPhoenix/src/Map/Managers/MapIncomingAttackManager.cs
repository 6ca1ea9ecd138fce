/*
 * Keeps a client-side set of attacks heading at the user, keyed by march id and limited to army,
 * join-attack and joint-attack-participant kinds. The set is filled by an RPC fetch at Initialize
 * and again whenever the user's kingdom moves. After that, Update keeps it current from pushed
 * notifications. Every change fires a specific signal (add, update or remove), then the shared
 * _onChanged signal with the matching action. The map is cleared when the context lifetime ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;
using Utils;

namespace Map.Managers
{
    /// <summary>
    /// Менеджер входящих атак
    /// </summary>
    public class MapIncomingAttackManager : AClientManager
    {
        /// <summary>
        /// Current incoming attacks by march id; only entries that passed IsValidMarchKind are
        /// stored.
        /// </summary>
        private readonly Dictionary<MarchId, IncomingAttackData> _map;

        private readonly Signal<MarchId, IncomingAttackData> _onAdd;
        private readonly Signal<MarchId, IncomingAttackData> _onUpdate;
        private readonly Signal<MarchId> _onRemove;
        private readonly Signal<MarchId, IncomingAttackChangeAction> _onChanged;
        private readonly MapContext _context;

        public MapIncomingAttackManager(MapContext context)
        {
            _context = context;
            dao = context.Lifetime;
            _map = new Dictionary<MarchId, IncomingAttackData>();
            context.Lifetime.AddAction(OnDispose);
            // A kingdom move refetches the whole list, and GetIncomingMarches reconciles it with
            // the map rather than rebuilding it, so listeners see only the differences.
            context.User.SubscribeOnMove(dao, () => GetIncomingMarches());

            _onAdd = new Signal<MarchId, IncomingAttackData>(context.Lifetime);
            _onRemove = new Signal<MarchId>(context.Lifetime);
            _onUpdate = new Signal<MarchId, IncomingAttackData>(context.Lifetime);
            _onChanged = new Signal<MarchId, IncomingAttackChangeAction>(context.Lifetime);
        }


        public override IEnumerator Initialize()
        {
            // The coroutine yields once per frame until the first fetch completes, so a caller
            // waiting on it sees the fetched map afterwards.
            IUnityTask task = GetIncomingMarches();
            while (!task.Finished)
                yield return null;
        }

        public bool Any()
        {
            return _map.Count != 0;
        }


        public bool IsEmpty
        {
            get { return _map.Count == 0; }
        }

        public int Count
        {
            get { return _map.Count; }
        }

        /// <summary>
        /// Appends every attack to result without clearing it first and returns that same list, so
        /// a reused list keeps its earlier items; with null a new list is made.
        /// </summary>
        public IEnumerable<IncomingAttackData> GetDatas(List<IncomingAttackData> result = null)
        {
            if (result == null)
                result = new List<IncomingAttackData>();
            foreach (var march in _map.Values)
                result.Add(march);
            return result;
        }

        public void SubscribeOnChanged(Lifetime lifetime, Action<MarchId, IncomingAttackChangeAction> listener)
        {
            _onChanged.Subscribe(lifetime, listener);
        }

        public void SubscribeOnAdd(Lifetime lifetime, Action<MarchId, IncomingAttackData> listener)
        {
            _onAdd.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUpdate(Lifetime lifetime, Action<MarchId, IncomingAttackData> listener)
        {
            _onUpdate.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRemoved(Lifetime lifetime, Action<MarchId> listener)
        {
            _onRemove.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// IncomingAttackDisappeared is handled before the kind check, so a cancel removes an entry whatever march
        /// kind it carries.
        /// </summary>
        public void Update(IncomingAttackNotification data)
        {
            if (data.ChangeAction == IncomingAttackChangeAction.IncomingAttackDisappeared)
            {
                Remove(data.ChangedAttack);
                return;
            }

            // Appeared and Updated carry attack data whose kind is checked here first; any other
            // action falls through the switch and is ignored.
            if (!IsValidMarchKind((MarchKind) data.Data.MarchKind))
                return;

            switch (data.ChangeAction)
            {
                case IncomingAttackChangeAction.IncomingAttackAppeared:
                    Add(data.ChangedAttack, data.Data);
                    break;
                case IncomingAttackChangeAction.IncomingAttackUpdated:
                    Update(data.ChangedAttack, data.Data);
                    break;
            }
        }

        /// <summary>
        /// Returns the default value of IncomingAttackData when the id is not tracked.
        /// </summary>
        public IncomingAttackData Get(MarchId id)
        {
            IncomingAttackData val;
            _map.TryGetValue(id, out val);
            return val;
        }

        /// <summary>
        /// An IncomingAttackAppeared for an id already present is handled as an update, so listeners
        /// get IncomingAttackUpdated rather than a second IncomingAttackAppeared.
        /// </summary>
        private void Add(MarchId id, IncomingAttackData data)
        {
            if (!IsValidMarchKind((MarchKind) data.MarchKind))
                return;
            if (!_map.TryGetValue(id, out _))
            {
                _map.Add(id, data);
                _onAdd.Fire(id, data);
                _onChanged.Fire(id, IncomingAttackChangeAction.IncomingAttackAppeared);
            }
            else
                Update(id, data);
        }

        private void Update(MarchId id, IncomingAttackData data)
        {
            if (!IsValidMarchKind((MarchKind) data.MarchKind))
                return;
            // The indexer also inserts, so an update for an unknown id adds it while still
            // reporting IncomingAttackUpdated.
            _map[id] = data;
            _onUpdate.Fire(id, data);
            _onChanged.Fire(id, IncomingAttackChangeAction.IncomingAttackUpdated);
        }

        private void Remove(MarchId id)
        {
            // Removing an id that is not tracked fires nothing.
            if (!_map.Remove(id))
                return;
            _onRemove.Fire(id);
            _onChanged.Fire(id, IncomingAttackChangeAction.IncomingAttackDisappeared);
        }

        private bool IsValidMarchKind(MarchKind kind)
        {
            return kind == MarchKind.ArmyMarch || kind == MarchKind.JoinAttackMarch || kind == MarchKind.JointAttackParticipantMarch;
        }

        private IUnityTask<IncomingAttacksList> GetIncomingMarches()
        {
            // Reconciles the server list with the map: every tracked id starts as stale, ids in
            // the response are struck off and passed to Add, and whatever is left is removed. For
            // example, with A and B tracked and a response of B and C, B is updated, C is added
            // and A is removed. An id in the response whose kind fails the filter is neither added
            // nor treated as stale.
            return _context.GameProvider.Rpc.GetIncomingMarches(MelteLio.StrategyX.Common.Api.Void.Instance)
                .Then((list) =>
                {
                    List<MarchId> staleIds = ListPool<MarchId>.Pop();
                    staleIds.AddRange(_map.Keys);
                    foreach (IncomingAttackData data in list.IncomingAttacks)
                    {
                        staleIds.Remove(data.IncomingMarchId);
                        Add(data.IncomingMarchId, data);
                    }

                    foreach (MarchId id in staleIds)
                        Remove(id);
                    // staleIds goes back to the pool after the removal loop and must not be used
                    // after this point.
                    ListPool.Push(staleIds);
                });
        }

        private void OnDispose()
        {
            // Runs from the lifetime action registered in the constructor; no signals fire for the
            // cleared entries.
            _map.Clear();
        }
    }
}
