/*
 * Holds the client's chest and bonus state: the scout chest, daily bonuses, custom prizes and a
 * maintenance prize end time, mostly set from outside and read by the UI. Initialize subscribes to
 * game state changes on a one-shot lifetime. Each change fetches daily bonuses over RPC and offers
 * the custom prize popup until bonus data arrives; that lifetime is then ended later through the
 * dispatcher, so both subscriptions stop. Scout chest and daily bonus changes are pushed to
 * listener lists, and CheckIn updates the local flag when the server accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using UnityTools.Threading;
using Utils;
using Void = MelteLio.StrategyX.Common.Api.Void;

public class ClientChestManager : AClientManager
{
    private LokiChestState _scoutChestState;
    private DailyBonusesData _dailyBonusesData;
    private UserCustomPrizesList _customPrizesData;
    private long _maintenancePrizeUtcEnd;
    /// <summary>
    /// Lifetime of the two state-change subscriptions from Initialize; UpdateDailyBonusData ends it
    /// when called with showDailyBonusWindow true and data arrives.
    /// </summary>
    private LifetimeDefinition _onceActionLifetime;

    private readonly List<Action<LokiChestState>> _scoutChestListeners = new List<Action<LokiChestState>>();
    private readonly List<Action> _dailyBonusListeners = new List<Action>();

    public ClientChestManager(Lifetime lifeime)
    {
        dao = lifeime;
        _onceActionLifetime = Lifetimes.Define(Game.Lifetime);
    }

    public LokiChestState ChestState
    {
        get { return _scoutChestState; }
    }

    /// <summary>
    /// False until daily bonus data has been received.
    /// </summary>
    public bool CanCheckInToday
    {
        get { return _dailyBonusesData != null && _dailyBonusesData.CanCheckInToday; }
    }

    public DailyBonusesData DailyBonusesData
    {
        get { return _dailyBonusesData; }
    }

    public bool ChestTimerIsVisible
    {
        get { return !_scoutChestState.CanClaim; }
    }

    public string ChestTimer
    {
        get
        {
            // Empty when there is no chest state or no open timer.
            return _scoutChestState == null || _scoutChestState.OpenTimer == null
                ? string.Empty
                : _scoutChestState.OpenTimer.ToTimerStr();
        }
    }

    public override IEnumerator Initialize()
    {
        Game.Manager.ListenStateChanged(_onceActionLifetime.Lifetime, () => { UpdateDailyBonusData(showDailyBonusWindow: true); });
        Game.Manager.ListenStateChanged(_onceActionLifetime.Lifetime, OpenCustomPrizePopup);

        yield return true;
    }

    public void ListenScoutChestChange(Lifetime lifetime, Action<LokiChestState> action)
    {
        // The listener is registered under the intersection of the manager's lifetime and the
        // caller's.
        var lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
        LifetimeUtls.Add(_scoutChestListeners, lt, action);
    }

    public void ListenDailyBonusChange(Lifetime lifetime, Action action)
    {
        var lt = Lifetimes.CreateIntersection(dao, lifetime).Lifetime;
        LifetimeUtls.Add(_dailyBonusListeners, lt, action);
    }

    public void SetCustomPrize(CustomPrizeChestStateChangedNotification notif)
    {
        // A notification without a new state leaves the stored prizes unchanged.
        if (notif.NewState == null)
        {
            return;
        }

        // Replaces any earlier prize list with just this prize before showing the popup.
        _customPrizesData = new UserCustomPrizesList()
        {
            Prizes = new List<CustomPrizeChest> {notif.NewState}
        };

        OpenCustomPrizePopup();
    }

    public void ListenMeintenanceChest(Action action)
    {
        // The delay is the stored end minus now, in seconds, which is positive while the end is
        // still ahead.
        var relativeUtcEnd = (float)TimeSpan.FromTicks(_maintenancePrizeUtcEnd - DateTime.UtcNow.Ticks).TotalSeconds;
        Game.Timeline.AddAction(action, relativeUtcEnd);
    }

    public void SetScoutChestState(LokiChestState state)
    {
        _scoutChestState = state;
    }

    public void SetMaintenanceState(long utcEnd)
    {
        _maintenancePrizeUtcEnd = utcEnd;
    }

    public void SetCustomPrize(UserCustomPrizesList prizes)
    {
        _customPrizesData = prizes;
    }

    public void ScoutChestChanged(LokiChestState evt)
    {
        _scoutChestState = evt;

        // Loops over a copy, so a listener that adds or removes listeners does not change the list
        // being iterated.
        foreach (var action in _scoutChestListeners.ToArray())
        {
            action(evt);
        }
    }

    public void DailyBonusesChanged(Void @void)
    {
        UpdateDailyBonusData(showDailyBonusWindow: false);
    }

    public bool IsMaintenanceChestAvailable()
    {
        // True while current UTC ticks are below the stored end; OpenMaintenanceChest sets the end
        // to 0, which makes this false from then on.
        return DateTime.UtcNow.Ticks < _maintenancePrizeUtcEnd;
    }

    public void OpenMaintenanceChest()
    {
        Game.UI.Manager.OpenPopup(PopupId.MaintenanceChestPopUp);
        _maintenancePrizeUtcEnd = 0;
    }

    public void OpenCustomPrizePopup()
    {
        // Does nothing unless at least one prize is stored.
        if (_customPrizesData != null && _customPrizesData.Prizes != null && _customPrizesData.Prizes.Count > 0)
        {
            Game.UI.OpenPopup(PopupId.CustomPrizePopup, _customPrizesData);
        }
    }

    public void CheckIn()
    {
        Game.Rpc.CheckIn(Void.Instance).Then(ack =>
        {
            if (ack.Result)
            {
                // The stored data is changed in place rather than refetched, then listeners run
                // and the day and week are logged.
                _dailyBonusesData.CanCheckInToday = false;

                foreach (var action in _dailyBonusListeners.ToArray())
                {
                    action();
                }

                AnalyticsContext.LogDailyBonusCollectedEvent(_dailyBonusesData.CurrentDay, _dailyBonusesData.CurrentWeek);
            }
        });
    }

    private void UpdateDailyBonusData(bool showDailyBonusWindow = false)
    {
        Game.Rpc.GetDailyBonuses(Void.Instance).Then(dailyBonusesData =>
        {
            if (dailyBonusesData != null)
            {
                _dailyBonusesData = dailyBonusesData;

                foreach (var action in _dailyBonusListeners.ToArray())
                {
                    action();
                }

                // Calls from DailyBonusesChanged stop here; only the state-change path ends the
                // one-shot lifetime and may open the window.
                if (!showDailyBonusWindow)
                {
                    return;
                }
                
                UnityDispatcher.Instance.DispatchLater(_onceActionLifetime.Terminate);

                // Opens the window only if today's check-in is still open and no tutorial is
                // running.
                if (_dailyBonusesData.CanCheckInToday && !TutorialManager.TutorialInProgress)
                {
                    Game.UI.GetTab<DailyBonusTab>(WindowId.DailyBonus).Open();
                }
            }
        });
    }
}
