using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
    public class StrategyXGUIProvider : GameGUIProvider
    {
        public override void SubscribeOnWindowOpened(Lifetime lifetime, System.Action listener)
        {
            // Closing the HUD counts as a window opening.
            Manager.SubscribeOnHudClose(lifetime, listener);
            Manager.SubscribeOnOpen(lifetime, listener);
        }

        public override void SubscribeOnWindowClosed(Lifetime lifetime, System.Action listener)
        {
            // Opening the HUD counts as a window closing.
            Manager.SubscribeOnHudOpen(lifetime, listener);
            Manager.SubscribeOnClose(lifetime, listener);
        }

        public override bool WindowOpened => Manager.HasWindowActiveController;
        public override bool HasActiveController => Manager.HasActiveController;
    }
}
