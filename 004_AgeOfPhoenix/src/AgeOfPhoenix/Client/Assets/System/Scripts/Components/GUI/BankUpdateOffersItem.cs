/*
 * Runs the refresh timer for the bank offers. While the shared IsOffersRefreshEnabled flag is on,
 * Update calls UpdateOffers on its own once 180 seconds have passed. UpdateOffers turns the flag
 * off for 10 seconds and calls the callback given to Init. When that cooldown ends, Update turns
 * the flag back on and starts a new 180-second timer. All times are ticks from TimeSource.Now.
 */
using System;
using Binding;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;

using I2.Loc;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class BankUpdateOffersItem : APropertyBindableBehaviour
    {
        /// <summary>
        /// Tick time when refreshing is allowed again. Init seeds it from nextUpdateTime and
        /// UpdateOffers sets it.
        /// </summary>
        private long _refreshingDisabledTime;

        private long _nextAutoRefreshTime;

        private Action _action;

        [Bindable]
        private bool IsUpdateEnabled
        {
            get
            {
                return Game.State.BankOffersManager.IsOffersRefreshEnabled;
            }
        }

        [Bindable]
        private string RefreshDisabledText
        {
            get
            {
                return _refreshingDisabledTime.ToLocalTimeString();
            }
        }

        [Bindable]
        private string RefreshEnabledText
        {
            get
            {
                return string.Format(ScriptLocalization.OffersRefresh_Hint2, _nextAutoRefreshTime.ToLocalTimeString());
            }
        }

        public void Init(long nextUpdateTime, Action onUpdateOffers)
        {
            _refreshingDisabledTime = nextUpdateTime;
            UpdateNextAutoRefreshTime();
            _action = onUpdateOffers;
            MakeBindReadyAndRebindAll();
        }

        private void Update()
        {
            if (Game.State.BankOffersManager.IsOffersRefreshEnabled)
            {
                // Example: Init at time T schedules T+180s. At that point UpdateOffers runs and
                // blocks refreshing until T+190s.
                if (_nextAutoRefreshTime <= TimeSource.Now.Ticks)
                {
                    UpdateOffers();
                }
                return;
            }

            // Once the cooldown has passed, refreshing is re-enabled and the next automatic
            // refresh is set 180 seconds ahead.
            if (_refreshingDisabledTime < TimeSource.Now.Ticks)
            {
                Game.State.BankOffersManager.IsOffersRefreshEnabled = true;
                UpdateNextAutoRefreshTime();
                RebindAll();
            }
        }

        private void UpdateNextAutoRefreshTime()
        {
            _nextAutoRefreshTime = TimeSource.Now.AddSeconds(180).Ticks;
        }

        public void UpdateOffers()
        {
            _refreshingDisabledTime = TimeSource.Now.AddSeconds(10).Ticks;
            Game.State.BankOffersManager.IsOffersRefreshEnabled = false;
            // The callback is optional; a null Init argument only skips the reload.
            _action?.Invoke();
            RebindAll();
        }
    }
}
