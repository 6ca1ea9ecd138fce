/*
 * Keeps the client's cached view of alliance halls (essential info, storage contents and
 * reinforcement lists) and relays hall notifications to subscribed listeners. Initialize must run
 * first: it fetches every hall over RPC and fills the info cache, which the notification handlers
 * and lookups then index directly by hall id. Each handler updates the cache if needed and then
 * calls its listener list. Storage and reinforcement data are fetched per hall on demand, stored,
 * and then broadcast. Every subscription is registered against the intersection of the manager's
 * dao and the caller's lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityTools.Threading;

using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core
{
    public class ClientAllianceHallManager : AClientManager
    {
        /// <summary>
        /// Builds a new list from the dictionary values on every read, so callers can change the
        /// returned list without touching the cache.
        /// </summary>
        public List<AllianceHallEssentialInfo> AllianceHalls => _allianceHalls.Values.ToList();

        /// <summary>
        /// Keyed by hall id and filled only by GetAllianceHalls; indexer reads elsewhere throw
        /// KeyNotFoundException for ids missing from the last full load.
        /// </summary>
        private Dictionary<AllianceHallId,AllianceHallEssentialInfo> _allianceHalls;
        /// <summary>
        /// Holds only halls whose storage has been fetched or pushed; a missing key means no data
        /// yet, and the getters return null for it.
        /// </summary>
        private Dictionary<AllianceHallId,LootBag> _allianceHallStorages;
        private Dictionary<AllianceHallId,List<AHReinforcementEntry>> _ahReinforcements;
        /// <summary>
        /// The listener lists are created here, so Subscribe calls made before Initialize still
        /// have a list to add to.
        /// </summary>
        public ClientAllianceHallManager(Lifetime lifetime)
        {
            dao = lifetime;
            _allianceHalls = new Dictionary<AllianceHallId,AllianceHallEssentialInfo>();
            _allianceHallStorages = new Dictionary<AllianceHallId, LootBag>();
            _ahReinforcements = new Dictionary<AllianceHallId,List<AHReinforcementEntry>>();
            _listenersOnAHCaptured = new List<Action<AllianceHallId>>();
            _listenersOnAHConvoyUpdated = new List<Action<MarchInfo>>();
            _listenersOnAHTaxChanged = new List<Action<AllianceHallId, int>>();
            _listenersOnAHTaxChangeAvailable = new List<Action<AllianceHallId>>();
            _listenersOnAHResourcesChanged = new List<Action<AllianceHallId, LootBag>>();
            _listenersOnAHStatesChanged = new List<Action<AllianceHallState>>();
            _listenersOnAHReinforcementChanged = new List<Action<AllianceHallId, List<AHReinforcementEntry>>>();
        }

        public override IEnumerator Initialize()
        {
            // The coroutine yields once per frame until the RPC task finishes; it does not check
            // whether the call succeeded.
            var task = GetAllianceHalls();
            while (!task.Finished)
                yield return null;
        }
#region EVENTS ------------------------------------------------------------
#region OnAllianceHallCaptured
        public void OnAllianceHallCaptured(AllianceHallCapturedNotification notif)
        {
            // Both fields are written before listeners run, so a listener that reads
            // GetAllianceHallInfo sees the new owner.
            _allianceHalls[notif.HallId].Info.CapturedBy = notif.AllianceInfoCropped.AllianceId;
            _allianceHalls[notif.HallId].Info.AllianceInfoCropped = notif.AllianceInfoCropped;

            NotifyAllianceHallCaptured(notif.HallId);
        }
        private void NotifyAllianceHallCaptured(AllianceHallId hallId)
        {
            // Iterating a ToList snapshot lets a listener subscribe during the loop without
            // modifying the list being enumerated, which would throw.
            foreach (var listener in _listenersOnAHCaptured.ToList())
                if (listener != null)
                    Catch.Error(() => listener.Invoke(hallId), "Exception while firing event ClientAllianceHallManager->NotifyAllianceHallCaptured: {0}");
        }
        private List<Action<AllianceHallId>> _listenersOnAHCaptured;
        public void SubscribeOnAHCaptured(Lifetime lifetime, Action<AllianceHallId> action)
        {
            // The intersected lifetime ends when either dao or the caller's lifetime ends, so the
            // subscription cannot outlive the manager.
            Lifetime lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersOnAHCaptured.Add(lt, action);
        }
#endregion
#region OnAllianceHallConvoyUpdated
        /// <summary>
        /// No cached state is touched; the march info is only forwarded.
        /// </summary>
        public void OnAllianceHallConvoyUpdated(AllianceHallConvoyUpdatedNotification notif)
        {
            foreach (var listener in _listenersOnAHConvoyUpdated.ToList())
                if (listener != null)
                    Catch.Error(() => listener.Invoke(notif.MarchInfo), "Exception while firing event ClientAllianceHallManager->OnAllianceHallConvoyUpdated: {0}");
        }
        private List<Action<MarchInfo>> _listenersOnAHConvoyUpdated;
        public void SubscribeOnAHConvoyUpdated(Lifetime lifetime, Action<MarchInfo> action)
        {
            Lifetime lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersOnAHConvoyUpdated.Add(lt, action);
        }
#endregion
#region OnAllianceHallTaxChanged
        public void OnAllianceHallTaxChanged(AllianceHallTaxChangedNotification notif)
        {
            // The cache is updated before the loop, so listeners that receive only the id and new
            // tax can read the change tick from the cached info.
            _allianceHalls[notif.HallId].Info.CurrentTax = notif.NewTax;
            _allianceHalls[notif.HallId].LastTaxChangeUTCTicks = notif.TaxChangeTicks;

            foreach (var listener in _listenersOnAHTaxChanged.ToList())
                if (listener != null)
                    Catch.Error(() => listener.Invoke(notif.HallId, notif.NewTax), "Exception while firing event ClientAllianceHallManager->OnAllianceHallTaxChanged: {0}");
        }
        private List<Action<AllianceHallId, int>> _listenersOnAHTaxChanged;
        public void SubscribeOnAHTaxChanged(Lifetime lifetime, Action<AllianceHallId, int> action)
        {
            Lifetime lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersOnAHTaxChanged.Add(lt, action);
        }
#endregion
#region OnAHTaxChangeAvailable
        /// <summary>
        /// Only the hall id reaches listeners; nothing is stored.
        /// </summary>
        public void OnAHTaxChangeAvailable(AllianceHallTaxChangeAvailableNotification notif)
        {
            foreach (var listener in _listenersOnAHTaxChangeAvailable.ToList())
                if (listener != null)
                    Catch.Error(() => listener.Invoke(notif.HallId), "Exception while firing event ClientAllianceHallManager->OnAHCanSetTaxChanged: {0}");
        }
        private List<Action<AllianceHallId>> _listenersOnAHTaxChangeAvailable;
        public void SubscribeOnAHTaxChangeAvailable(Lifetime lifetime, Action<AllianceHallId> action)
        {
            Lifetime lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersOnAHTaxChangeAvailable.Add(lt, action);
        }
#endregion
#region OnAllianceHallResourcesChanged
        public void OnAllianceHallResourcesChanged(AllianceHallResourcesChangedNotification notif)
        {
            UpdateAllianceHallResources(notif.HallId, notif.NewStorageState);
        }
        /// <summary>
        /// Replaces or inserts the stored bag, then passes the same bag reference to every
        /// listener.
        /// </summary>
        private void UpdateAllianceHallResources(AllianceHallId hallId, LootBag loot)
        {
            if (_allianceHallStorages.ContainsKey(hallId))
                _allianceHallStorages[hallId] = loot;
            else
                _allianceHallStorages.Add(hallId, loot);

            foreach (var listener in _listenersOnAHResourcesChanged.ToList())
                if (listener != null)
                    Catch.Error(() => listener.Invoke(hallId, loot), "Exception while firing event ClientAllianceHallManager->OnAllianceHallResourcesChanged: {0}");
        }
        /// <summary>
        /// Public so a caller holding a fresh list can store it and notify listeners without an RPC
        /// round trip; the one-argument overload below also ends here.
        /// </summary>
        public void UpdateAHReinforcement(AllianceHallId hallId, List<AHReinforcementEntry> list)
        {
            if (_ahReinforcements.ContainsKey(hallId))
                _ahReinforcements[hallId] = list;
            else
                _ahReinforcements.Add(hallId, list);

            foreach (var listener in _listenersOnAHReinforcementChanged.ToList())
                if (listener != null)
                    Catch.Error(() => listener.Invoke(hallId, list), "Exception while firing event ClientAllianceHallManager->OnAllianceHallResourcesChanged: {0}");
        }
        private List<Action<AllianceHallId, LootBag>> _listenersOnAHResourcesChanged;
        public void SubscribeOnAHResourcesChanged(Lifetime lifetime, Action<AllianceHallId, LootBag> action)
        {
            Lifetime lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersOnAHResourcesChanged.Add(lt, action);
        }
#endregion
#region OnAHStateChanged
        public void OnAHStateChanged(AllianceHallsStateChangedNotification notif)
        {
            // Every listed hall gets the same state value. With an empty HallIds the cache stays
            // unchanged, but listeners still fire.
            foreach(var hallid in notif.HallIds)
            {
                _allianceHalls[hallid].AllianceHallKindState = notif.AllianceHallState;
            }
            foreach (var listener in _listenersOnAHStatesChanged.ToList())
                if (listener != null)
                    Catch.Error(() => listener.Invoke((AllianceHallState)notif.AllianceHallState), "Exception while firing event ClientAllianceHallManager->OnAHStateChanged: {0}");
        }
        private List<Action<AllianceHallState>> _listenersOnAHStatesChanged;
        public void SubscribeOnAHStatesChanged(Lifetime lifetime, Action<AllianceHallState> action)
        {
            Lifetime lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersOnAHStatesChanged.Add(lt, action);
        }
#endregion
#region OnAHReinforcementsChanged
        public void OnAHReinforcementsChanged(AllianceHallReinforcementsChangedNotification notif)
        {
            // The notification's contents are not applied; a refetch is started, and listeners
            // fire only when the RPC reply arrives.
            UpdateAHReinforcement(notif.HallId);
        }
        private List<Action<AllianceHallId, List<AHReinforcementEntry>>> _listenersOnAHReinforcementChanged;
        public void SubscribeOnAHReinforcementsChanged(Lifetime lifetime, Action<AllianceHallId, List<AHReinforcementEntry>> action)
        {
            Lifetime lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
            _listenersOnAHReinforcementChanged.Add(lt, action);
        }
#endregion
#endregion -----------------------------------------------------------------
        /// <summary>
        /// Throws for an id not loaded by Initialize instead of returning null.
        /// </summary>
        public AllianceHallEssentialInfo GetAllianceHallInfo(AllianceHallId hallId)
        {
            return _allianceHalls[hallId];
        }

        /// <summary>
        /// Before initialization the answer is false. With no id, the first entry in dictionary
        /// enumeration order decides, so with halls A (ShieldsUp) and B (another state) the result
        /// depends on which one enumerates first. An empty cache makes First throw.
        /// </summary>
        public bool ShieldIsUp(AllianceHallId hallId = null)
        {
            if(!IsInited)
                return false;

            if(hallId != null)
                return _allianceHalls[hallId].AllianceHallKindState == (int)AllianceHallState.ShieldsUp;
            else
                return _allianceHalls.First().Value.AllianceHallKindState == (int)AllianceHallState.ShieldsUp;
        }
        public LootBag GetAllianceHallResources(AllianceHallId hallId)
        {
            if(_allianceHallStorages.ContainsKey(hallId))
                return _allianceHallStorages[hallId];
            return null;
        }

        /// <summary>
        /// Returns null both when the storage was never fetched and when Find finds no item whose
        /// id matches the resource type's ToItemId.
        /// </summary>
        public InventoryItem GetAllianceHallResource(AllianceHallId hallId, ResourceType _resourceType)
        {
            if(_allianceHallStorages.ContainsKey(hallId))
                return _allianceHallStorages[hallId].Items.Find(item => item.Itemid == _resourceType.ToItemId());
            return null;
        }

        public List<AHReinforcementEntry> GetAllianceHallReinforcements(AllianceHallId hallId)
        {
            if(_ahReinforcements.ContainsKey(hallId))
                return _ahReinforcements[hallId];
            return null;
        }

        /// <summary>
        /// Returns right away; the cache and the resource listeners are updated only in the Then
        /// callback when the reply arrives.
        /// </summary>
        public void UpdateAllianceHallResources(AllianceHallId hallId)
        {
            var resourceStorageRequest = new GetAHResourceStorageRequest()
            {
                HallId = hallId
            };
            Game.Rpc.GetAHResourceStorage(resourceStorageRequest).Then(loot =>
            {
                UpdateAllianceHallResources(hallId, loot);
            });
        }

        public void UpdateAHReinforcement(AllianceHallId hallId)
        {
            var reinforcementRequest = new GetAHReinforcementsRequest()
            {
                HallId = hallId
            };
            // Only the reply's Reinforcements list is kept; it is stored and broadcast through the
            // list overload.
            Game.Rpc.GetAHReinforcements(reinforcementRequest).Then(result =>
            {
                UpdateAHReinforcement(hallId, result.Reinforcements);
            });
        }

        IUnityTask GetAllianceHalls()
        {
            // Void.Instance is passed because the request carries no arguments.
            return Game.Rpc.GetAllAllianceHalls(MelteLio.StrategyX.Common.Api.Void.Instance).Then(halls =>
            {
                // Clearing before refilling drops halls the server no longer reports. Add throws
                // if the reply lists the same HallId twice.
                _allianceHalls.Clear();
                halls.Infos.ForEach(hall => _allianceHalls.Add(hall.Info.HallId, hall));
            });
        }

        public bool GetAllianceHallForDeposite(KingdomLocation location, out AllianceHallEssentialInfo hallInfo)
        {
            // Searches all cached halls with the game data to find the hall whose territory covers
            // the location. The bool result only reports whether the out value is non-null.
            hallInfo = AllianceHallTaxHelper.GetTerritoryHall(_allianceHalls.Values, location, Game.Data);
            return (hallInfo != null);
        }
    }
}
