/*
 * Shows a badge with the count of the player's resource marches, hidden while that count is zero.
 * Awake hides the object, subscribes to march changes under its own lifetime, readies the bindings
 * and runs Validate. Later changes run Validate only for the player's own marches, and OnDestroy
 * terminates the lifetime.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class ResourcesInfoController : APropertyBindableBehaviour
	{
		[SerializeField]
		private GridLayoutGroup _gridLayout;

		private LifetimeDefinition _lifetime;

		[Bindable]
		public bool HaveAnyMarches
		{
			get
			{
				return Game.State.MapManager.Context.UserMarches.ResourceMarchesCount!=0;
			}
		}
		
		[Bindable]
		public string MarchesCount
		{
			get
			{
				return Game.State.MapManager.Context.UserMarches.ResourceMarchesCount.ToString();
			}
		}

		private void Awake()
		{
			this.gameObject.SetActive(false);
			_lifetime = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(Game.Lifetime, null);
			Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(_lifetime.Lifetime, OnMarchChanged_Rebind);
			MakeBindReadyAndRebindAll();
			Validate();
		}

		private void OnDestroy()
		{
			_lifetime.Terminate();
		}
		
		private void OnMarchChanged_Rebind(MarchInfo marchId)
		{
			// Marches of other players do not refresh the badge.
			if (Game.State.MapManager.Context.UserMarches.IsPlayerMarch(marchId.MarchId))
			{
				Validate();
			}
		}
		
		private void Validate()
		{
			this.gameObject.SetActive(HaveAnyMarches);
			RebindAll();
			// Re-enabling the grid layout forces a layout rebuild after visibility or text
			// changes.
			_gridLayout.enabled = false;
			_gridLayout.enabled = true;
		}
		
		public void OpenStaffMarchesTab()
		{
			Game.UI.GetTab<Staff_MarchesTab>(WindowId.Staff, 2).Open();
		}
	}
}
