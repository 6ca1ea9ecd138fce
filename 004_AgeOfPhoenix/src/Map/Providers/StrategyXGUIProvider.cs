/*
 * Adapts UI.Manager to GameGUIProvider. "Window opened" listeners also fire when the HUD closes,
 * and "window closed" listeners also fire when the HUD opens.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
    public class StrategyXGUIProvider : GameGUIProvider
    {
        public override void SubscribeOnWindowOpened(Lifetime lifetime, System.Action listener)
        {
            UI.Manager.SubscribeOnHudClose(lifetime, listener);
            UI.Manager.SubscribeOnOpen(lifetime, listener);
        }

        public override void SubscribeOnWindowClosed(Lifetime lifetime, System.Action listener)
        {
            UI.Manager.SubscribeOnHudOpen(lifetime, listener);
            UI.Manager.SubscribeOnClose(lifetime, listener);
        }

        /// <summary>
        /// WindowOpened and HasActiveController read two different manager flags.
        /// </summary>
        public override bool WindowOpened => UI.Manager.HasWindowActiveController;
        public override bool HasActiveController => UI.Manager.HasActiveController;
    }
}
