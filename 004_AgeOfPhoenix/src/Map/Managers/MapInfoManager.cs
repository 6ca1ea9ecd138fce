/*
 * Delivers cell info to listeners: Request keeps one signal per cell, adds the listener to it
 * under the caller's lifetime and fires it with each server response, while Update pushes info to
 * listeners of every cell.
 */
using System;
using System.Collections.Generic;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Objects;
using Utils;

namespace Map.Managers
{
    public class MapInfoManager
    {
        private readonly MapKingdomManager _kingdomManager;
        private readonly Lifetime _lifetime;
        private readonly Signal<MapPoint, KingdomCellInfo> _onCellInfoChanged;
		readonly Dictionary<MapPoint, Signal<KingdomCellInfo>> _requests;

        public MapInfoManager(MapKingdomManager kingdomManager, Lifetime lifetime)
        {
            _kingdomManager = kingdomManager;
            _lifetime = lifetime;
			_onCellInfoChanged = new Signal<MapPoint, KingdomCellInfo>(lifetime);
			_requests = new Dictionary<MapPoint, Signal<KingdomCellInfo>>();
        }

		public void Request(Lifetime lifetime, MapPoint cell, Action<KingdomCellInfo> listener)
		{
			// A null listener throws before any signal or request is made.
			if(listener == null)
				throw new ArgumentException();

			Signal<KingdomCellInfo> signal;
			if (!_requests.TryGetValue (cell, out signal))
			{
				// The signal lives on the manager's lifetime and stays in _requests, so a later
				// request for the same cell also reaches earlier listeners that are still alive.
				_requests[cell] = signal = new Signal<KingdomCellInfo>(_lifetime);
			}

			signal.Subscribe (lifetime, listener);
			_kingdomManager.Request.RequestCellInfo(new KingdomLocation(cell.x, cell.y)).Then(signal.Fire);
		}

        public void SubscribeCellInfoChanged(Lifetime lifetime, Action<MapPoint, KingdomCellInfo> listener)
        {
            _onCellInfoChanged.Subscribe(lifetime, listener);
        }

        public void Update(MapPoint cell, KingdomCellInfo info)
        {
            _onCellInfoChanged.Fire(cell, info);
        }
    }
}
