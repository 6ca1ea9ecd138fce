/*
 * Keeps the user's marches by march id, fed by Update with MarchInfo from outside and read through
 * counters and lookups that scan the map. The Start and Recall methods only send RPCs and log on
 * completion; the map changes only when Update later receives the resulting march states. Each
 * Update swaps the march's timer in the timer registry and fires _onChaged with the new info. A
 * Returned state drops the march.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityTools.Threading;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace Map.Managers
{
    /// <summary>
    /// Маршруты юзера
    /// </summary>
    public class MapUserMarchesManager
    {
        private readonly MapContext _context;
        private readonly TimerManager _timers;
        /// <summary>
        /// Tracked marches; a march stays here until an Update reports it as Returned.
        /// </summary>
        private readonly Dictionary<MarchId, MarchInfo> _map;
        private readonly Signal<MarchInfo> _onChaged;

        public MapUserMarchesManager(MapContext context)
        {
            _context = context;
            _timers = _context.GameProvider.Timers;
            _map = new Dictionary<MarchId, MarchInfo>();
            _onChaged = new Signal<MarchInfo>(context.Lifetime);
        }

        public void SubscribeOnChanged(Lifetime lifetime, Action<MarchInfo> listener)
        {
            _onChaged.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// The march map is not changed here; the march leaves only when a Returned state arrives
        /// through Update.
        /// </summary>
        public IUnityTask<BoolAck> RecallMarch(MarchId marchId)
        {
            return _context.GameProvider.Rpc.RecallMarch(marchId);
        }
        
        public IUnityTask<BoolAck> StartTradeConvoyMarch(StartTradeConvoyRequest req)
        {
            // The continuation only logs; nothing in this manager changes when the request
            // completes.
            return _context.GameProvider.Rpc.StartTradeConvoy(req).Then(delegate(BoolAck ans)
            {
                UnityEngine.Debug.Log("START MARCH DONE");
            });
        }
        
        
        public IUnityTask<BoolAck> StartAHTradeConvoyMarch(AllianceHallId hallId,UserId receiver, LootBag resources)
        {
            // Builds the request from the hall, receiver and loot bag given; completion is handled
            // the same way as a trade convoy.
            var req = new StartAHTradeConvoyRequest(){From = hallId, TransferTo = receiver, LootToTransfer = resources};
            return _context.GameProvider.Rpc.StartAHConvoy(req).Then(delegate(BoolAck ans)
            {
                UnityEngine.Debug.Log("START MARCH DONE");
            });
        }

        /// <summary>
        /// Any kind other than ArmyMarch is sent as an espionage march request; hallId is not used.
        /// </summary>
        public IUnityTask<BoolAck> StartMarch(MarchKind marchKind,ArmyState armyState, KingdomLocation destination, bool withHero, AllianceHallId hallId = null)
        {

            // The army, destination and hero flag go into the same characteristics for both
            // request types.
            var armyCharacteristics = new MarchArmyCharacteristics()
            {
                Army = armyState,
                Destination = destination,
                WithHero = withHero
            };
            if (marchKind == MarchKind.ArmyMarch)
            {
                var req = new StartArmyMarchRequest(){ArmyChars = armyCharacteristics};
                return _context.GameProvider.Rpc.StartArmyMarch(req).Then(delegate(BoolAck ans)
                {
                    UnityEngine.Debug.Log("START MARCH DONE");
                });
            }
            else
            {
                var req = new StartEspionageMarchRequest(){ArmyChars = armyCharacteristics};
                return _context.GameProvider.Rpc.StartEspionageMarch(req).Then(delegate(BoolAck ans)
                {
                    UnityEngine.Debug.Log("START MARCH DONE");
                });
            }
        }
        
        public IUnityTask<BoolAck> StartReinfocementMarsh(ArmyState armyState, KingdomLocation destination, bool withHero, MarchTargetId targetId)
        {
            // The reinforcement is addressed by targetId, sent as ReceiverId.
            var req = new StartReinforcementMarchRequest()
            {
                Army = armyState,
                ReceiverId = targetId,
                WithHero = withHero
            };

            return _context.GameProvider.Rpc.StartReinforcementMarch(req).Then(delegate(BoolAck ans)
            {
                UnityEngine.Debug.Log("START MARSH DONE");
            });
        }
        
        public IUnityTask<BoolAck> AttackMonster(KingdomLocation destination, HeroAttackType attackType)
        {
            // Monster attacks go out as a hero march with only a destination and attack type; no
            // army is sent.
            var req = new StartHeroMarchRequest()
            {
                Destination = destination,
                HeroAttackType = attackType
            };
            
            return _context.GameProvider.Rpc.StartHeroMarch(req).Then(delegate(BoolAck ans)
            {
                UnityEngine.Debug.Log("START MARSH DONE");
            });
        }
        
        public int AvailableMarchesCount
        {
            // Free march slots are the current MarchesNumberValue boost, cut to int, minus every
            // tracked march of any state. With a boost of 5 and 3 tracked marches this gives 2; it
            // goes negative when more marches are tracked than the boost allows.
            get { return (int) Game.State.BoostsBag.GetCurrentValue(BoostKind.MarchesNumberValue) - _map.Count; }
        }

        public bool Any()
        {
            return _map.Count != 0;
        }

        public int MarchesCount
        {
            get
            {
                // Counts marches out on a task (moving forward, camping, gathering or waiting for
                // joint attack results) and leaves out resource-gathering marches, which
                // ResourceMarchesCount counts separately.
                return _map.Values.Count(m =>
                    (m.MarchState == (int) MarchState.MovingForward || m.MarchState == (int) MarchState.Camping ||
                     m.MarchState == (int) MarchState.Gathering || m.MarchState == (int)MarchState.WaitingForJointAttackResults) 
                    && m.MarchKind != (int) MarchKind.CollectResource);
            }
        }

        public int GarrisonsCount
        {
            get
            {
                // Counts marches in the Reinforcing state.
                return _map.Values.Count(m => m.MarchState == (int) MarchState.Reinforcing);
            }
        }

        public int ReinforcingCount
        {
            get
            {
                return _map.Values.Count(m => m.MarchState == (int) MarchState.Reinforcing);
            }
        }
        
        public int SatelliteSiegesCount
        {
            get
            {
                return _map.Values.Count(m => m.MarchState == (int) MarchState.SiegingSatelliteCity);
            }
        }
        
        public int ResourceMarchesCount
        {
            get
            {
                // Only CollectResource marches that are moving forward or camping count; a
                // CollectResource march in the Gathering state is not included.
                return _map.Values.Count(m =>
                    (m.MarchState == (int) MarchState.MovingForward ||
                     m.MarchState == (int) MarchState.Camping) && m.MarchKind == (int) MarchKind.CollectResource);
            }
        }

        public bool IsEmpty
        {
            get { return _map.Count == 0; }
        }

        public int Count
        {
            get { return _map.Count; }
        }

        public MarchInfo GetMarchWithTimer(TimerId timerId, bool all = false)
        {
            // When all is true, only marches whose owner IsPlayer accepts can match; when all is
            // false the owner is not checked. Marches without TimerInfo never match, and null is
            // returned when none does.
            return _map.Values
                .FirstOrDefault(
                    m => (!all || _context.UserData.IsPlayer(m.MarchId.UserId)) && m.TimerInfo != null && m.TimerInfo.Id.Equals(timerId));
        }

        public bool IsPlayerMarch(MarchId marchId)
        {
            // A null id gives false instead of reaching UserData.
            return marchId != null && _context.UserData.IsPlayer(marchId.UserId);
        }

        public MarchVisualData GetEngagedMarchAt(KingdomLocation location)
        {
            // Takes the first march the dictionary enumerates whose destination is the location,
            // in any state.
            MarchInfo march = _map.Values.FirstOrDefault(m => m.DestinationLocation.Equals(location));
            if (march != null)
            {
                // The alliance id is the user's own, and the timer is copied into a new
                // SharedTimerInfo, or left null when the march has none.
                return new MarchVisualData()
                {
                    From = march.SourceLocation, 
                    To = march.DestinationLocation, 
                    MarchId = march.MarchId,
                    MarchKind = march.MarchKind,
                    MarchAllianceId = _context.UserData.UserAllianceId,
                    TimerInfo = march.TimerInfo != null ? new SharedTimerInfo(march.TimerInfo.StartTime, march.TimerInfo.FinishTime, march.TimerInfo.BoostSeconds) : null,
                };
            }
            return null;
        }
        
        public MarchInfo GetMarchInfoAt(KingdomLocation location)
        {
            return _map.Values.FirstOrDefault(m => m.DestinationLocation.Equals(location));
        }

        public MarchInfo GetMarchInfo(MarchId marchId)
        {
            MarchInfo info;
            _map.TryGetValue(marchId, out info);
            return info;
        }

        public void Update(List<MarchInfo> marches)
        {
            foreach (var march in marches)
            {
                Update(march);
            }
        }

        public void Update(MarchInfo info)
        {
            MarchInfo currentInfo;
            // The timer registered for the previous state is removed first, on both paths, so the
            // old timer does not outlive the update.
            if (_map.TryGetValue(info.MarchId, out currentInfo) && currentInfo.TimerInfo != null)
            {
                _timers.RemoveTimer(currentInfo.TimerInfo.Id);
            }

            // Returned means the march has ended; it is removed, and the signal fires only if it
            // was tracked.
            if (info.MarchState == (int) MarchState.Returned)
            {
                if (_map.Remove(info.MarchId))
                {
                    OnMarchStateChange(info);
                }
            }
            else
            {
                // The new state's timer is registered before the map entry is replaced and
                // listeners are told.
                Game.Timers.AddTimer(info.TimerInfo);
                _map[info.MarchId] = info;
                OnMarchStateChange(info);
            }
        }
        
        private void OnMarchStateChange(MarchInfo info)
        {
            _onChaged.Fire(info);
        }

        public MarchInfo GetPlayerMarchToLocation(KingdomLocation location)
        {
            // A camping march matches on its source location, any other march on its destination.
            return _map.Values.FirstOrDefault(m =>
                m.MarchState == (int) MarchState.Camping
                    ? m.SourceLocation.Equals(location)
                    : m.DestinationLocation.Equals(location));
        }

        /// <summary>
        /// Appends every march to result without clearing it and returns that list; with null a new
        /// list is made.
        /// </summary>
        public List<MarchInfo> GetList(List<MarchInfo> result = null)
        {
            if (result == null)
                result = new List<MarchInfo>();
            foreach (var march in _map.Values)
                result.Add(march);
            return result;
        }
    }
}
