/*
 * Shows a badge with the player's total march count, hidden while it is zero. Awake hides the
 * object, subscribes to march changes under its own lifetime, readies the bindings and runs
 * Validate. Only changes to the player's own marches trigger Validate again, which toggles
 * visibility, rebinds and re-enables the grid layout.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class MarchesInfoController : APropertyBindableBehaviour
	{
		[SerializeField]
		private GridLayoutGroup _gridLayout;

		private LifetimeDefinition _lifetime;

		[Bindable]
		public bool HaveAnyMarches
		{
			get
			{
				return Game.State.MapManager.Context.UserMarches.MarchesCount!=0;
			}
		}
		
		[Bindable]
		public string MarchesCount
		{
			get
			{
				return Game.State.MapManager.Context.UserMarches.MarchesCount.ToString();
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
			// Changes to marches that are not the player's own are skipped.
			if (Game.State.MapManager.Context.UserMarches.IsPlayerMarch(marchId.MarchId))
			{
				Validate();
			}
		}
		
		private void Validate()
		{
			this.gameObject.SetActive(HaveAnyMarches);
			RebindAll();
			_gridLayout.enabled = false;
			_gridLayout.enabled = true;
		}
		
		public void OpenStaffMarchesTab()
		{
			Game.UI.GetTab<Staff_MarchesTab>(WindowId.Staff, 2).Open();
		}
	}
}
