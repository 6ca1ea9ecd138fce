/*
 * Gives map code access to alliance hall state by passing each subscription and lookup straight to
 * the UserAllianceHall on the kingdom manager's context; it holds nothing but that manager.
 */
using System;
using MelteLio.StrategyX.Common.Api;

namespace Map.Managers
{
    public class MapAllianceHallManager
    {
        private readonly MapKingdomManager _kingdom;

        public MapAllianceHallManager(MapKingdomManager kingdom, MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime)
        {
            _kingdom = kingdom;
        }

        public void SubscribeOnInitialized (MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action listener)
		{
			// Listeners stay subscribed for the caller's lifetime, not the kingdom's.
			_kingdom.Context.UserAllianceHall.SubscribeOnInitialized (lifetime, listener);
		}
        
        public void SubscribeOnCaptured(MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, Action<AllianceHallId> listener)
        {
            _kingdom.Context.UserAllianceHall.SubscribeOnCaptured(lifetime, listener);
        }

        public AllianceHallInfoCropped Get(AllianceHallId id)
        {
            return _kingdom.Context.UserAllianceHall.Get(id);
        }
    }
}
