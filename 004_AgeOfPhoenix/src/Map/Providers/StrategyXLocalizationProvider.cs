/*
 * Turns localization changes into a Signal that listeners can join for their own lifetime, and
 * forwards text lookups to ScriptLocalization.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using I2.Loc;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Utils;

namespace Map.Providers
{
    public class StrategyXLocalizationProvider : LocalizationProvider
    {
        private Signal _onChanged;

        public override void SubscribeOnChanged(Lifetime lifetime, Action listener)
        {
            // The signal and the event hookup are created only on the first subscription. The
            // bracket ties the OnLocalizeEvent handler to Game.Lifetime, not to any listener's
            // lifetime.
            if (_onChanged == null)
            {
                _onChanged = new Signal(Game.Lifetime);
                Game.Lifetime.AddBracket(() => LocalizationManager.OnLocalizeEvent += LocalizationChangedHandler,
                    () => LocalizationManager.OnLocalizeEvent -= LocalizationChangedHandler);
            }

            _onChanged.Subscribe(lifetime, listener);
        }

        public override string Get(string key)
        {
            return ScriptLocalization.Get(key);
        }

        private void LocalizationChangedHandler()
        {
            if (_onChanged != null)
                _onChanged.Fire();
        }
    }
}
