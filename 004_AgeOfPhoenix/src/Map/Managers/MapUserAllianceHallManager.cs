/*
 * Holds the map's alliance halls keyed by hall id, loaded in one RPC fetch during Initialize.
 * After loading it sets Initialized and fires _onInitialized. Later, capture notifications change
 * a hall's owner and fire _onCaptured with its id.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityTools.Threading;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace Map.Managers
{
	/// <summary>
	/// Менеджер залов альянсов
	/// </summary>
	public class MapUserAllianceHallManager : AClientManager
	{
		private readonly MapContext _context;
		private readonly Signal _onInitialized;
		private readonly Signal<AllianceHallId> _onCaptured;
		private readonly Dictionary<AllianceHallId,AllianceHallInfoCropped> _allianceHalls;
		private bool _initialized;

		public MapUserAllianceHallManager(MapContext context)
		{
			_context = context;
			_allianceHalls = new Dictionary<AllianceHallId, AllianceHallInfoCropped>();
			
			_onInitialized = new Signal(context.Lifetime);
			_onCaptured = new Signal<AllianceHallId>(context.Lifetime);
		}

		public bool Initialized { get { return _initialized; } }
		/// <summary>
		/// Builds a new array on each read, so callers get a separate array every time.
		/// </summary>
		public AllianceHallInfoCropped[] Collection { get { return _allianceHalls.Values.ToArray(); } }

		public override IEnumerator Initialize()
		{
			var task = GetAllianceHalls();
			while(!task.Finished)
				yield return null;
		}

		public void SubscribeOnInitialized(Lifetime lifetime, Action listener)
		{
			_onInitialized.Subscribe(lifetime, listener);
		}

		public void SubscribeOnCaptured(Lifetime lifetime, Action<AllianceHallId> listener)
		{
			_onCaptured.Subscribe(lifetime, listener);
		}

		public AllianceHallInfoCropped Get(AllianceHallId id)
		{
			AllianceHallInfoCropped info;
			_allianceHalls.TryGetValue(id, out info);
			return info;
		}

		public void OnAllianceHallCaptured(AllianceHallCapturedNotification notif)
		{
			// The hall must already be loaded: the indexer throws KeyNotFoundException for an
			// unknown id.
			var info = _allianceHalls[notif.HallId];
			info.CapturedBy = notif.AllianceInfoCropped.AllianceId;
			info.AllianceInfoCropped = notif.AllianceInfoCropped;
			_onCaptured.Fire(notif.HallId);
		}

		private IUnityTask GetAllianceHalls()
		{
			return _context.GameProvider.Rpc.GetAllAllianceHalls(MelteLio.StrategyX.Common.Api.Void.Instance).Then((halls)=>
			{
				// Clearing first makes each fetch replace the whole set; if the response repeats a
				// hall id, the last one wins.
				_allianceHalls.Clear();
				foreach(var info in halls.Infos)
				{
					_allianceHalls[info.Info.HallId] = info.Info;
				}
				// The flag is set before the signal fires, so listeners read Initialized as true.
				_initialized = true;
				_onInitialized.Fire();
			});
		}
	}
}
