/*
 * Keeps the list of satellites that belong to the player or are under the player's siege.
 * Initialize loads the list once over RPC, and OnSatelliteChanged then keeps it current from
 * change notifications. Each notification is compared with the stored entry to decide which of
 * five events it means: added, changed, lost, captured or under attack. Each listener of those
 * events is then invoked inside Catch.Error. Subscriptions are registered under the intersection
 * of the caller's lifetime and the manager's lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Managers
{
	public class SatellitesManager : AClientManager
	{
		private List<Action<RpcSatelliteData>> _listenersOnSatelliteChanged;
		private List<Action<RpcSatelliteData>> _listenersOnSatelliteLosted;
		private List<Action<RpcSatelliteData>> _listenersOnSatelliteAdded;
		private List<Action<RpcSatelliteData>> _listenersOnSatelliteCaptured;
		private List<Action<RpcSatelliteData>> _listenersOnSatelliteUnderAttack;

		private List<RpcSatelliteData> _userSatellites;


		public SatellitesManager(Lifetime lifetime)
		{
			dao = lifetime;
			_userSatellites = new List<RpcSatelliteData>();
			_listenersOnSatelliteChanged = new List<Action<RpcSatelliteData>>();
			_listenersOnSatelliteLosted = new List<Action<RpcSatelliteData>>();
			_listenersOnSatelliteAdded = new List<Action<RpcSatelliteData>>();
			_listenersOnSatelliteCaptured = new List<Action<RpcSatelliteData>>();
			_listenersOnSatelliteUnderAttack = new List<Action<RpcSatelliteData>>();
		}

		public List<RpcSatelliteData> UserSatellites { get { return _userSatellites; } }

		public override IEnumerator Initialize()
		{
			// The whole list is replaced by the RPC result, and the coroutine yields one frame at
			// a time until the task finishes. A reference taken from UserSatellites before this
			// point still points to the old list.
			var task = Game.Rpc.GetAllSatellites(MelteLio.StrategyX.Common.Api.Void.Instance).Then(result => { _userSatellites = result.List; });
		  while (!task.Finished)
		    yield return null;
		}

		public void OnSatelliteChanged(RpcSatelliteData notif)
		{
			var lost = false;
			var added = false;
			var pCaptured = false;
			var underAttack = false;
			// A satellite not yet in the list counts as added only when the player owns it or
			// started its siege.
			var satellite = GetsSatelliteById(notif.SatelliteId);
			var isNew = satellite == null;
			if (isNew)
			{
				if (!Map.Utils.MapUtility.IsPlayer(notif.Owner) && (notif.SiegeData == null || !Map.Utils.MapUtility.IsPlayer(notif.SiegeData.StartedBy.UserId)))
					return;
				_userSatellites.Add(notif);
				added = true;
			}
			else
				for (var i = 0; i < _userSatellites.Count; i++)
					if (_userSatellites[i].SatelliteId == notif.SatelliteId)
					{
						// A known satellite stays in the list only if the notification still names
						// the player as owner. A null owner, or any other owner, removes it and
						// marks it lost.
						if (notif.Owner != null && Map.Utils.MapUtility.IsPlayer(notif.Owner))
						{
							// A satellite counts as captured when the stored entry was not owned
							// by the player but the notification says it is, for example after a
							// siege the player started succeeds.
							if (!Map.Utils.MapUtility.IsPlayer(_userSatellites[i].Owner) && Map.Utils.MapUtility.IsPlayer(notif.Owner))
								pCaptured = true;
							
							// A satellite counts as under attack when the player already owned it
							// and a siege started by another user is reported. The flags are
							// computed before the stored entry is replaced by the notification.
							if (Map.Utils.MapUtility.IsPlayer(_userSatellites[i].Owner) && notif.SiegeData != null && !Map.Utils.MapUtility.IsPlayer(notif.SiegeData.StartedBy.UserId))
							  underAttack = true;
						  
							_userSatellites[i] = notif;
						}
						else
						{
							// This lookup finds the same entry as index i. The loop breaks right
							// after it, so removing during the loop does no harm.
							_userSatellites.Remove(GetsSatelliteById(notif.SatelliteId));
							lost = true;
						}

						break;
					}

			// Changed fires for every update to a known satellite that is not lost, so captured
			// and under-attack notifications also fire Changed first.
			if (!isNew && !lost)
			{
				// Iterating over a ToList snapshot lets listeners subscribe during firing without
				// breaking enumeration. Catch.Error keeps one failing listener from stopping the
				// rest.
				foreach (var listener in _listenersOnSatelliteChanged.ToList())
					Catch.Error(() => { listener.Invoke(notif); }, "Exception while firing event SatellitesManager -> NotifySatelliteChanged: {0}");
			}

			if (isNew)
			{
				foreach (var listener in _listenersOnSatelliteAdded.ToList())
					Catch.Error(() => { listener.Invoke(notif); }, "Exception while firing event SatellitesManager -> NotifySatelliteAdded: {0}");
			}

			if (lost)
			{
				foreach (var listener in _listenersOnSatelliteLosted.ToList())
					Catch.Error(() => { listener.Invoke(notif); }, "Exception while firing event SatellitesManager -> NotifySatelliteLosted: {0}");
			}

			if (pCaptured)
			{
				foreach (var listener in _listenersOnSatelliteCaptured.ToList())
					Catch.Error(() => { listener.Invoke(notif); }, "Exception while firing event SatellitesManager -> NotifySatelliteCaptured: {0}");
			}
		  
			if (underAttack)
			{
				foreach (var listener in _listenersOnSatelliteUnderAttack.ToList())
				Catch.Error(() => { listener.Invoke(notif); }, "Exception while firing event SatellitesManager -> NotifySatelliteCaptured: {0}");
			}
		}

		public void SubscribeOnSatelliteChanged(Lifetime lifetime, Action<RpcSatelliteData> action)
		{
			var l = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
			_listenersOnSatelliteChanged.Add(l, action);
		}

		public void SubscribeOnSatelliteLosted(Lifetime lifetime, Action<RpcSatelliteData> action)
		{
			var l = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
			_listenersOnSatelliteLosted.Add(l, action);
		}

		public void SubscribeOnSatelliteAdded(Lifetime lifetime, Action<RpcSatelliteData> action)
		{
			var l = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
			_listenersOnSatelliteAdded.Add(l, action);
		}

		public void SubscribeOnSatelliteCaptured(Lifetime lifetime, Action<RpcSatelliteData> action)
		{
			var l = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
			_listenersOnSatelliteCaptured.Add(l, action);
		}
	  
		public void SubscribeOnSatelliteUnderAttack(Lifetime lifetime, Action<RpcSatelliteData> action)
		{
			var l = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
			_listenersOnSatelliteUnderAttack.Add(l, action);
		}

		public RpcSatelliteData GetRpcSatelliteDataById(int satelliteId) { return _userSatellites.Find(s => s.SatelliteId == satelliteId); }

		public RpcSatelliteData GetsSatelliteById(int satelliteId) { return _userSatellites.Find(s => s.SatelliteId == satelliteId); }

		/// <summary>
		/// A satellite is neutral when it has no owner, whatever its siege state.
		/// </summary>
		public bool IsNeutralSatellite(CompressedSatelliteData data) { return data.Owner == null; }

		public bool IsFrendlySatellite(CompressedSatelliteData data)
		{
			// A satellite is friendly if any one of these holds: the player owns it, the player
			// started its siege, or the player's alliance owns or besieges it.
			var ownedOrBesiegedByPlayer = (data.SiegeData != null && Map.Utils.MapUtility.IsPlayer(data.SiegeData.StartedBy.UserId)) || (data.Owner != null && Map.Utils.MapUtility.IsPlayer(data.Owner));

			var besiegedByMyAlliance = false;
			if (data.SiegeData != null && data.SiegeData.BesiegerAllianceId != null)
				besiegedByMyAlliance = Game.State.AlliancesManager.IsMyAlliance(data.SiegeData.BesiegerAllianceId);
			var ownedByMyAlliance = data.OwnerAllianceId != null && Game.State.AlliancesManager.IsMyAlliance(data.OwnerAllianceId);

			return besiegedByMyAlliance || ownedByMyAlliance || ownedOrBesiegedByPlayer;
		}

		/// <summary>
		/// This counts the stored satellites that currently have siege data, whether the siege is
		/// the player's own or another user's.
		/// </summary>
		public int GetSiegedSatellitesCount() { return _userSatellites.Where(s => s.SiegeData != null).Count(); }

		public int GetSatelliteEventsCount() { return _userSatellites.Where(s => s.CurrentEvent != null).Count(); }
	}
}
