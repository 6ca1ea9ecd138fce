/*
 * Shows a badge with the number of incoming attacks and hides it while there are none. Awake hides
 * the object, defines a lifetime under the game lifetime, and subscribes to changes of the
 * incoming attack collection. It then readies the bindings and runs Validate once. Each later
 * change runs Validate again, and OnDestroy terminates the lifetime the subscription was
 * registered under.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using Binding;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class IncomingAttackController : APropertyBindableBehaviour
	{
		[SerializeField]
		private GridLayoutGroup _gridLayout;

		private LifetimeDefinition _lifetime;

		[Bindable]
		public bool HaveAnyAttacks => Game.State.MapManager.Context.IncomingAttack.Any();
		
		[Bindable]
		public string AttacksCount => Game.State.MapManager.Context.IncomingAttack.Count.ToString() ;

		private void Awake()
		{
			// The object starts hidden, and Validate shows it only when at least one attack
			// exists.
			base.gameObject.SetActive(value: false);
			_lifetime = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(Game.Lifetime, null);
			Game.State.MapManager.Context.IncomingAttack.SubscribeOnChanged(_lifetime.Lifetime, delegate
			{
				Validate();
			});
			MakeBindReadyAndRebindAll();
			Validate();
		}

		private void Validate()
		{
			base.gameObject.SetActive(HaveAnyAttacks);
			RebindAll();
			// Turning the grid layout off and on again makes it rebuild after the visibility or
			// the bound text has changed.
			_gridLayout.enabled = false;
			_gridLayout.enabled = true;
		}
		
		private void OnDestroy()
		{
			_lifetime.Terminate();
		}

		public void OpenIncomingAttacks()
		{
			Game.UI.GetTab<IncomingAttackListTab>(WindowId.IncomingAttacks).Open();
		}
	}
}
