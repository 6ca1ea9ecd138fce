using Map.Objects;
using UnityEngine;

using System;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Utils;
using MelteLio.StrategyX.Common.Api;

namespace Map
{
	/// <summary>
	/// Менеджер основной информации о королевстве игрока
	/// </summary>
	public class MapUserManager : IDisposable
	{
		private readonly Signal _onMoved;
		
		public MapUserManager(Lifetime lifetime, GameContextProvider contextProvider)
		{
			_onMoved = new Signal(lifetime);
		}

		public KingdomId KingdomId { get; private set; }
		public KingdomLocation Location { get; private set; }

		/// <summary>
		/// Changes the stored kingdom without firing the move signal; use Move to notify
		/// subscribers.
		/// </summary>
		public void Set(KingdomId id, KingdomLocation location)
		{
			KingdomId = id;
			Location = location;
		}

		/// <summary>
		/// Resets to KingdomId.A00 and location (-1, -1); the location cannot equal a real cell, so
		/// IsPlayerCityCell then returns false for any real location.
		/// </summary>
		public void Dispose()
		{
			KingdomId = KingdomId.A00;
			Location = new KingdomLocation(-1, -1);
		}

		/// <summary>
		/// Установить новую локацию для королевства и оповестить подписчиков о перемещении.
		/// </summary>
		/// <param name="kingdomId">новый kingdomId</param>
		/// <param name="kingdomLocation">новая локация королевства</param>
		public void Move(KingdomId kingdomId, KingdomLocation kingdomLocation)
		{
			// The data is set before firing, so subscribers read the new kingdom and location.
			Set(kingdomId, kingdomLocation);
			_onMoved.Fire();
		}

		public bool IsPlayerCityCell(KingdomLocation location)
		{
			return Location.Equals(location);
		}

		public void SubscribeOnMove(Lifetime lifetime, Action listener)
		{
			_onMoved.Subscribe(lifetime, listener);
		}
	}
}
