using System;
using System.Collections;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
	/// <summary>
	/// Keeps the list of other players' reinforcements stationed in the player's city. It is
	/// loaded when the managers initialise, patched by the per-reinforcement notification and
	/// loaded again when the server says the whole list changed.
	/// </summary>
	public class ReinforcementManager : AClientManager
	{
		private List<ReinforcementEntry> _stationedReinforcements = new List<ReinforcementEntry>();
		private readonly Signal _onStationedReinforcementsChanged;

		public ReinforcementManager(Lifetime lifetime)
		{
			dao = lifetime;
			_onStationedReinforcementsChanged = new Signal(lifetime);
		}

		public List<ReinforcementEntry> StationedReinforcementsList
		{
			get { return _stationedReinforcements; }
		}

		public int StationedReinforcementsCount
		{
			get { return _stationedReinforcements.Count; }
		}

		public override IEnumerator Initialize()
		{
			var task = RequestStationedReinforcements();
			while (!task.Finished)
				yield return null;
		}

		/// <summary>
		/// Null when no stationed reinforcement has this id, e.g. because it has left.
		/// </summary>
		public ReinforcementEntry GetReinforcementInfo(MarchId reinforcementId)
		{
			return _stationedReinforcements.Find(r => r.ReinforcementId.Equals(reinforcementId));
		}

		public void ListenStationedReinforcementsChange(Lifetime lifetime, Action action)
		{
			_onStationedReinforcementsChanged.Subscribe(lifetime, action);
		}

		/// <summary>
		/// An arrival or update carries the entry and replaces the stored one with the same id; a
		/// departure removes it. An arrival or update without its entry loads the whole list.
		/// </summary>
		public void OnStationedReinforcementsUpdated(ReinforcementNotification notification)
		{
			var index = _stationedReinforcements.FindIndex(r => r.ReinforcementId.Equals(notification.ReinforcementId));
			if (notification.Action == ReinforcementUpdateActionKind.ReinforcemntDeparted)
			{
				if (index >= 0)
					_stationedReinforcements.RemoveAt(index);
			}
			else if (notification.Data == null)
			{
				RequestStationedReinforcements();
				return;
			}
			else if (index >= 0)
			{
				_stationedReinforcements[index] = notification.Data;
			}
			else
			{
				_stationedReinforcements.Add(notification.Data);
			}

			_onStationedReinforcementsChanged.Fire();
		}

		public void OnAllReinforcementsUdated(MelteLio.StrategyX.Common.Api.Void notification)
		{
			RequestStationedReinforcements();
		}

		private UnityTools.Threading.IUnityTask<ReinforcementsList> RequestStationedReinforcements()
		{
			return Game.Rpc.GetStationedReinforcements(MelteLio.StrategyX.Common.Api.Void.Instance).Then(list =>
			{
				_stationedReinforcements = list.Reinforcements;
				_onStationedReinforcementsChanged.Fire();
			});
		}
	}
}
