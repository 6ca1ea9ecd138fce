/*
 * Combines the server's spin counter, the last free-activation time and any acquired but unclaimed
 * loot into a GachaState, a spin-dependent cost and probability list, and a cooldown countdown.
 * Server notifications and setters feed the fields. The notification handlers, SetCurrentGachaSpin
 * and OpenGachaChest fire _onChestStateChanged so subscribed GUI can re-read the properties. In
 * the GUI flow, BuyGachaChest asks the server for a chest, OpenGachaChest marks pending loot as
 * revealed locally, and ClaimGachaChest asks the server to transfer it. Both RPC replies reset the
 * opened flag and show an error when the result is false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using Facebook.Unity;
using MelteLio.StrategyX.Client.Api;


using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Managers
{
    //serverside  GachaChestDataUpdatedNotification - notif with current chest state
    public class ClientGachaChestManager : AClientManager
    {
        /// <summary>
        /// Created in the constructor with the manager's lifetime; subscribers added through
        /// ListenGachaChestStateChanged are called when it fires.
        /// </summary>
        public Utils.Signal _onChestStateChanged;
        private LocalTicks _lastFreeActivationTiks;
        /// <summary>
        /// The server's spin number; 0 makes the next chest the free one (see CurrentGachaState).
        /// </summary>
        private int _currentGachaSpin = 0;
        private LootBag _currentUnclaimedLoot = null;
        private ItemRarityKind _currentUnclaimedLootRarity;
        /// <summary>
        /// Set locally when the GUI reveals loot and cleared when either RPC reply arrives.
        /// </summary>
        private bool _currnetChestIsOpened = false;
        private GachaChestAvailableLootState _currentState;

        /// <summary>
        /// True when there is no unclaimed loot, either because no state was received or because
        /// the state carries no loot.
        /// </summary>
        private bool _stateIsNull
        {
            get
            {
                return _currentState == null || _currentState.AcquiredLoot == null;
            }
        }

        public int CurrentSpin
        {
            get
            {
                // Uses the spin the loot was acquired at when loot is pending and the server
                // counter otherwise, adds one, and clamps the result to 1..10. Example: counter 0
                // and no loot gives 1; loot acquired at spin 12 gives 13, clamped to 10.
                var spin = (_stateIsNull ? _currentGachaSpin : _currentState.AcquiredAtSpin) + 1;
                return Mathf.Clamp(spin, 1, 10);
            }
        }

        public LootBag CurrentLoot
        {
            get
            {
                return _stateIsNull ? null : _currentState.AcquiredLoot;
            }
        }


        public ItemRarityKind CurrentLootRarity
        {
            get
            {
                // Without pending loot this reports the enum value 0.
                return _stateIsNull ? 0 : (ItemRarityKind)_currentState.AcquiredRarity;
            }
        }

        public bool IsOpened
        {
            get
            {
                return _currnetChestIsOpened;
            }
        }

        public bool CanClaimChest
        {
            // True for the free spin or when loot is waiting.
            get { return _currentGachaSpin == 0 || !_stateIsNull; }
        }

        public GachaState CurrentGachaState
        {
            get
            {
                // Pending loot takes precedence over the spin counter, so at counter 0 with loot
                // waiting the state is CanOpen or CanClaim, not CanBuyForFree.
                if (!_stateIsNull)
                {
                    if (_currnetChestIsOpened)
                    {
                        return GachaState.CanClaim;
                    }

                    return GachaState.CanOpen;
                }

                if (_currentGachaSpin == 0)
                {
                    return GachaState.CanBuyForFree;
                }

                return GachaState.CanBuyForGold;
            }
        }


        public ulong CostForOpenGachaChest
        {
            // Cost and probabilities are looked up for the clamped CurrentSpin, so both follow the
            // pending loot's spin when there is one.
            get { return Game.Data.GetGachaSpinCharsForSpin(CurrentSpin).SpinCost; }
        }

        public List<ChestSpinProbability> ChansesForCurrentSpin
        {
            get { return Game.Data.GetGachaSpinCharsForSpin(CurrentSpin).ProbabilityList; }
        }

        private long CooldownTicks
        {
            // Whole seconds of the configured cooldown; the cast truncates any fraction.
            get { return (long)Game.Data.GetGameConsts().FreeGachaChestCooldown.TotalSeconds; }
        }

        public string TimeToNewFreeChest
        {
            get
            {
                var serverTime = Game.TimeSource.Now;
                // Compares now with the last free activation plus the cooldown. Once that point
                // has passed the string is empty; before it, the remaining seconds are formatted.
                // Example: cooldown 3600 and activation 1000 seconds ago give a delta of -2600,
                // shown as 2600 seconds.
                var deltaTimer = serverTime.Subtract(_lastFreeActivationTiks.AddSeconds(CooldownTicks));
                return deltaTimer.TotalSeconds > 0 ? string.Empty : ((-deltaTimer.TotalSeconds).ToTimeString());
            }
        }

        /// <summary>
        /// Client manager constructor
        /// </summary>
        public ClientGachaChestManager(Lifetime lifetime)
        {
            dao = lifetime;
            _onChestStateChanged = new Utils.Signal(dao);
        }

        /// <summary>
        /// When new gacha state is created
        /// </summary>
        public override IEnumerator Initialize()
        {
            // Nothing to prepare; yields once and finishes.
            yield return true;
        }

        /// <summary>
        /// Subscribing on any gacha chest changing
        /// </summary>
        public void ListenGachaChestStateChanged(Lifetime lifetime, Action action)
        {
            _onChestStateChanged.Subscribe(lifetime, action);
        }

        /// <summary>
        /// We need this information to display remain time before new free chest will be avaible
        /// </summary>
        public void SetLastFreeGachaActivationTicks(long tiks)
        {
            // Does not fire the signal, so subscribers are not refreshed by this call alone.
            _lastFreeActivationTiks = new LocalTicks(tiks);
        }

        public void SetCurrentGachaSpin(int spin)
        {
            _currentGachaSpin = spin;

            _onChestStateChanged.Fire();
        }

        public void SetUnclaimedGachaLoot(GachaChestAvailableLootState state)
        {
            // Does not fire the signal or log analytics; OnGachaChastAvailableToClaim adds both
            // around it.
            _currentState = state;
        }

        /// <summary>
        /// Handler notification from server with current spin number and last free chest activation
        /// </summary>
        public void OnGachaStateUpdated(GachaChestDataUpdatedNotification notif)
        {
            _currentGachaSpin = notif.CurrentSpinNumber;
            _lastFreeActivationTiks = new LocalTicks(notif.LastFreeChestActivationTicks);

            _onChestStateChanged.Fire();
        }


        /// <summary>
        /// Handler notification from server. This notification indicates that we have outstanding chest
        /// </summary>
        public void OnGachaChastAvailableToClaim(GachaChestAvailableLootState state)
        {
            SetUnclaimedGachaLoot(state);

            // Analytics are logged only when the state actually carries loot, but subscribers are
            // notified either way.
            if (!_stateIsNull)
            {
                AnalyticsContext.LogGachaChestEvent(CurrentSpin, CurrentLootRarity);
            }

            _onChestStateChanged.Fire();
        }

        /// <summary>
        /// GUI open chest request
        /// </summary>
        public void BuyGachaChest()
        {
            Game.Rpc.OpenGachaChest(MelteLio.StrategyX.Common.Api.Void.Instance)
                .Then(ack =>
                {
                    // A failed result shows the server's error message; the opened flag is reset
                    // whether or not the call succeeded.
                    if (!ack.Result)
                        Game.UI.Manager.ShowError(ack.ErrorMessageId);

                    _currnetChestIsOpened = false;
                });
        }

        /// <summary>
        /// GUI request to open chest
        /// </summary>
        public void OpenGachaChest()
        {
            // Purely local: moves pending loot from CanOpen to CanClaim without contacting the
            // server.
            _currnetChestIsOpened = true;
            _onChestStateChanged.Fire();
        }

        /// <summary>
        /// Request to server from GUI for unclaimed loot transfer
        /// </summary>
        public void ClaimGachaChest()
        {
            Game.Rpc.ClaimGachaChest(MelteLio.StrategyX.Common.Api.Void.Instance)
                .Then(ack =>
                {
                    // Same reply handling as BuyGachaChest; the handler does not fire the signal
                    // itself.
                    if (!ack.Result)
                        Game.UI.Manager.ShowError(ack.ErrorMessageId);

                    _currnetChestIsOpened = false;
                });
        }
    }
}
