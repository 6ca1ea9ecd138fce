/*
 * Shows the kingdoms-list button only while the game is in the KingdomsMap state. Awake listens
 * for state changes for the game's lifetime, readies the bindings and applies the current state
 * right away. The button opens the kingdoms list tab.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using Binding;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class KingdomsListButtonController : APropertyBindableBehaviour
	{
		public KingdomsListButtonController()
		{
		}

		[Bindable]
		private bool ShowKingdomsListButton { get; set; }

		private void Awake()
		{
			Game.Manager.ListenStateChanged(Game.Lifetime, new global::System.Action(this.OnGameStateChanged));
			ShowKingdomsListButton = false;
			MakeBindReadyAndRebindAll();
			OnGameStateChanged();
		}

		public void OnGameStateChanged()
		{
			ShowKingdomsListButton =
				Game.Manager.CurrentState == GameState.KingdomsMap;

			// The auto-property setter does not notify bindings, so the change is raised
			// explicitly.
			RaisePropertyChanged("ShowKingdomsListButton");
		}

		public void OpenKingdomsList()
		{
			Game.UI.GetTab(WindowId.KingdomsList).Open();
		}
	}
}
