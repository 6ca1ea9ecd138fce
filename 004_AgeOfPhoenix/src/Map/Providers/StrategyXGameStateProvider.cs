/*
 * Adapts the map's game-state provider to the client's global Game object: reading and switching
 * the current state go through Manager, while the initialized flag and its subscription go through
 * State.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;

namespace Map.Providers
{
    public class StrategyXGameStateProvider : GameStateProvider
    {
        public override GameState CurrentState => Manager.CurrentState;

        public override void SwitchState(GameState state)
        {
            Manager.SwitchState(state);
        }

        public override bool Initialized => State.Initialized;

        public override void SubscribeOnInitialized(MelteLio.StrategyX.Client.Api.Lifetimes.Lifetime lifetime, System.Action listener)
        {
            State.SubscribeOnStateInitialized(lifetime, listener);
        }
    }
}
