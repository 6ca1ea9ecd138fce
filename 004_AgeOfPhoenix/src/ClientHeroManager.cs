/*
 * Holds the client's current hero record and fans out two kinds of change events: full hero
 * replacement and level-up. HeroChange stores the new record through SetState and then calls each
 * hero listener with it. HeroLevelChanged writes the new level into the stored record, opens the
 * level-up window, notifies level listeners and logs an analytics event, so a record must already
 * be set before a level change arrives. Provider exposes the record through IHeroManager via a
 * lazily created proxy. EnergyRecoveryTime estimates how long regeneration needs to reach a
 * required amount of energy.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using AgeOfPhoenix.Client.System.Core;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.HeroSystem;
using MelteLio.StrategyX.Common.ResourceSystem;

public class ClientHeroManager
{
	private Proxy _proxy;

	private readonly Lifetime _lifetime;

	private HeroInfo _info;

	private readonly List<Action<HeroInfo>> _heroInfoListeners = new List<Action<HeroInfo>>();

	private readonly List<Action> _heroLevelListeners = new List<Action>();


	public IHeroManager Provider
	{
		// Created on first access and reused afterwards.
		get { return _proxy ?? (_proxy = new Proxy(this)); }
	}

	public HeroInfo HeroInfo
	{
		get { return _info; }
		set { _info = value; }
	}

	public bool InMarch
	{
		// False both when no record is loaded and when the loaded record has no march.
		get { return _info != null && _info.InMarch != null; }
	}

	public ClientHeroManager(Lifetime lifetime)
	{
		_lifetime = lifetime;
	}

	public void ListenHeroChange(Lifetime lifetime, Action<HeroInfo> action)
	{
		// Binds the listener to the intersection of this manager's lifetime and the caller's.
		var subTok = Lifetimes.CreateIntersection(_lifetime, lifetime);
		LifetimeUtls.Add(_heroInfoListeners, subTok.Lifetime, action);
	}

	public void ListenHeroLevelChange(Lifetime lifetime, Action action)
	{
		var subTok = Lifetimes.CreateIntersection(_lifetime, lifetime);
		LifetimeUtls.Add(_heroLevelListeners, subTok.Lifetime, action);
	}

	public void HeroChange(HeroInfo hero)
	{
		SetState(hero);
		// Iterating a copy keeps the loop valid if a listener subscribes or unsubscribes while it
		// is being called.
		foreach (Action<HeroInfo> realAction in _heroInfoListeners.ToList())
		{
			Action<HeroInfo> action = realAction;
			Catch.Error(() => action(hero), "Exception while firing event ClientHeroManager->HeroChange: {0}");
		}
	}

	public void HeroLevelChanged(HeroLevelInfo info)
	{
		if (info == null)
			return;

        {
            _info.Level = (uint)info.NewLevel;

            Game.UI.GetTopWindow<LevelUpWindow>(WindowId.LevelUp).Open(info.NewLevel);

            foreach (var realAction in _heroLevelListeners.ToList())
            {
                // Null entries in the listener list are skipped.
                if (realAction == null)
                    continue;
                var action = realAction;
                Catch.Error(() => action.Invoke(), "Exception while firing event ClientHeroManager->HeroLevelChange: {0}");
            }

            // Logged after the listeners run, using the level just written into the record.
            AnalyticsContext.LogHeroLevelChangedEvent(_info.Level);
        }
	}

	public void SetState(HeroInfo hero)
	{
		_info = hero;
	}

	public TimeSpan EnergyRecoveryTime(ulong requiredEnergy)
	{
		// Current energy is capped by the boosted maximum, the shortfall is divided by the
		// per-minute regeneration rate, and negative results become 0. Multiplying by 1.0 makes
		// the subtraction run in double, so stock above the requirement gives a negative value
		// rather than an unsigned wrap. Example: required 50, maximum 100, stock 30, rate 2 per
		// minute gives (50 - 30) / 2 = 10 minutes; a stock of 60 gives 0.
		double remainingEnergy =
			Math.Max((requiredEnergy * 1.0 - Math.Min(Game.State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyMaxValue), Game.State.Inventory.Energy.Count)) /
							 Game.State.BoostsBag.GetHeroEnergyRegenerationPerMinute(Game.Data), 0);

		return TimeSpan.FromMinutes(remainingEnergy);
	}

	/// <summary>
	/// Reads HeroInfo from the owning manager on every access, so it always reflects the latest
	/// stored record.
	/// </summary>
	private class Proxy : IHeroManager
	{
		private readonly ClientHeroManager _manager;

		public Proxy(ClientHeroManager manager)
		{
			_manager = manager;
		}

		public IHeroInfo HeroInfo
		{
			get { return _manager.HeroInfo; }
		}
	}
}
