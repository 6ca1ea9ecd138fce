/*
 * Shows a badge with the total of the player's garrisons, reinforcing marches and satellite
 * sieges, hidden while that total is zero. Awake hides the object, subscribes to march changes
 * under its own lifetime, readies the bindings and runs Validate. A change triggers Validate only
 * when the changed march belongs to the player. OnDestroy terminates the lifetime.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class MarchesGarrisonController : APropertyBindableBehaviour
	{
		[SerializeField]
		private GridLayoutGroup _gridLayout;

		private LifetimeDefinition _lifetime;

		[Bindable]
		public bool HaveAnyMarches => GetHaveAnyMarches();
			
		[Bindable]
		public string MarchesCount => GetMarchesCount();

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
			// Changes to marches that are not the player's own are ignored, so they cause no
			// rebind.
			if (Game.State.MapManager.Context.UserMarches.IsPlayerMarch(marchId.MarchId))
			{
				Validate();
			}
		}
		
		private void Validate()
		{
			this.gameObject.SetActive(HaveAnyMarches);
			RebindAll();
			// Re-enabling the grid layout forces it to lay out its children again.
			_gridLayout.enabled = false;
			_gridLayout.enabled = true;
		}
		
		private bool GetHaveAnyMarches()
		{
			var marchesManager = Game.State.MapManager.Context.UserMarches;
			// Visible when the sum is non-zero. For example, 1 garrison, 0 reinforcing and 2
			// sieges give 3.
			return (marchesManager.GarrisonsCount + marchesManager.ReinforcingCount + marchesManager.SatelliteSiegesCount) != 0;
		}
		
		private string GetMarchesCount()
		{
			var marchesManager = Game.State.MapManager.Context.UserMarches;
			return (marchesManager.GarrisonsCount + marchesManager.ReinforcingCount + marchesManager.SatelliteSiegesCount).ToString();
		}

		public void OpenStaffGarrisonTab()
		{
			Game.UI.GetTab<Staff_GarrisonTab>(WindowId.Staff, 3).Open();
		}
	}
}
