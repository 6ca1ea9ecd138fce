/*
 * Exposes the game's shadow, animation and effects toggles, and passes change subscriptions with
 * their lifetime on to Settings.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
    public class StrategyXGameSettingsProvider : GameSettingsProvider
    {
        public override void SubscribeOnChange(Lifetime lifetime, System.Action listener)
        {
            Settings.ListenSettingsChange(lifetime, listener);
        }

        public override bool Shadows => Settings.IsShadowsOn;
        public override bool Animation => Settings.IsAnimationsOn;
        public override bool Effects => Settings.IsEffectsOn;
    }
}
