/*
 * Base game state provider: by default it reports the Kingdom state and not initialized, while its
 * subscriptions and SwitchState do nothing. Callers waiting on initialization therefore hear
 * nothing unless a subclass overrides these members.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
	public class GameStateProvider
	{
		public virtual AgeOfPhoenix.Client.Assets.System.Scripts.Components.State.GameState CurrentState
		{
			get { return AgeOfPhoenix.Client.Assets.System.Scripts.Components.State.GameState.Kingdom; }
		}

		public virtual bool Initialized
		{
			get { return false; }
		}

		public virtual void SubscribeOnInitialized(Lifetime lifetime, Action listener)
		{
		}

		public virtual void SwitchState(AgeOfPhoenix.Client.Assets.System.Scripts.Components.State.GameState state)
		{
		}
	}
}
