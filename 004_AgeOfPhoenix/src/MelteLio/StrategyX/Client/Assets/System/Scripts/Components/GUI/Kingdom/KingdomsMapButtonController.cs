/*
 * Shows the kingdoms-map button only while the game is in the Kingdom state. Awake listens for
 * state changes for the game's lifetime, readies the bindings and applies the current state right
 * away. Pressing the button switches the game to the KingdomsMap state.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using Binding;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class KingdomsMapButtonController : APropertyBindableBehaviour
	{
		public KingdomsMapButtonController()
		{
		}

		[Bindable]
		private bool ShowKingdomsMapButton { get; set; }

		private void Awake()
		{
			Game.Manager.ListenStateChanged(Game.Lifetime, new global::System.Action(this.OnGameStateChanged));
			ShowKingdomsMapButton = false;
			MakeBindReadyAndRebindAll();
			OnGameStateChanged();
		}

		public void OnGameStateChanged()
		{
			ShowKingdomsMapButton =
				Game.Manager.CurrentState == GameState.Kingdom;

			// The auto-property setter does not notify bindings, so the change is raised
			// explicitly.
			RaisePropertyChanged("ShowKingdomsMapButton");
		}

		public void OpenKingdomsMap()
		{
			Game.Manager.SwitchState(GameState.KingdomsMap);
		}
	}
}
