/*
 * Base HUD view with empty hooks for setup, showing, hiding and reacting to game-state changes,
 * overridden by the platform-specific HUDs.
 */
using Binding;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using UnityEngine;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Hud
{
    public class HudBase : APropertyBindableBehaviour
    {
        /// <summary>
        /// Root canvas set in the inspector; subclasses point it at the UI camera in Init.
        /// </summary>
        [SerializeField]
        protected Canvas CanvasRoot;

        public virtual void Init(Camera camera)
        {

        }

        public virtual void HideHud()
        {
            
        }

        public virtual void ShowHud()
        {
            
        }

        public virtual void SwitchState(GameState state)
        {
        }
    }
}
