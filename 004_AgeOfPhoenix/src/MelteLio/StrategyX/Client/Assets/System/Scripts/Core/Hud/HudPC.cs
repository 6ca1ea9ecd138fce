/*
 * PC HUD that relies on data binding rather than toggling panels: its bindable State property
 * exposes the current game state, and every state change just rebinds all bindings.
 */
using Binding;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using System;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud
{
    public class HudPC : HudBase
    {
        [Bindable(ReturnType = typeof(GameState))]
        Enum State
        {
            get
            {
                return  AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.CurrentState;
            }
        }

        public override void Init(UnityEngine.Camera camera)
        {
            CanvasRoot.worldCamera = camera;
            MakeBindReadyAndRebindAll();
        }

        public override void SwitchState(GameState state)
        {
            // Ignores the argument; rebinding reads State, which comes from the game manager.
            RebindAll();
        }
    }
}
