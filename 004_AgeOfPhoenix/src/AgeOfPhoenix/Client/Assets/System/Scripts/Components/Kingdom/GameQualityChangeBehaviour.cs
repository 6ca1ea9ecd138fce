/*
 * Applies the effects, shadows and animations settings to a scene by firing one of two configured
 * events per setting. OnEnable subscribes to settings changes and applies the current values at
 * once. OnDisable ends the subscription, so a disabled object ignores changes and resyncs on its
 * next enable.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils.Behaviours;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.Kingdom
{
	public class GameQualityChangeBehaviour : MonoBehaviour
	{
		[SerializeField][Group("Effect")]
		private ActionBehaviourEvent _effectEnable;
		[SerializeField]
		private ActionBehaviourEvent _effectDisable;
		
		[SerializeField][Group("Shadow")]
		private ActionBehaviourEvent _shadowEnable;
		[SerializeField]
		private ActionBehaviourEvent _shadowDisable;
		
		[SerializeField][Group("Animation")]
		private ActionBehaviourEvent _animationEnable;
		[SerializeField]
		private ActionBehaviourEvent _animationDisable;

		private LifetimeDefinition _lifetime;

		void OnEnable()
		{
			// The lifetime hangs off the eternal lifetime, so only OnDisable ends this
			// subscription.
			_lifetime = Lifetimes.Define(EternalLifetime.Instance);
			Game.Settings.ListenSettingsChange(_lifetime.Lifetime, SettingsChangeHandler);
			Validate();
		}
		
		void OnDisable()
		{
			_lifetime.Terminate();
		}

		private void SettingsChangeHandler()
		{
			Validate();
		}

		/// <summary>
		/// Exactly one event of each pair fires on every call, even when that setting has not
		/// changed, so the events must tolerate repeats.
		/// </summary>
		private void Validate()
		{
			if (Game.Settings.IsAnimationsOn)
			{
				_animationEnable.Fire();
			}
			else
			{
				_animationDisable.Fire();
			}

			if (Game.Settings.IsEffectsOn)
			{
				_effectEnable.Fire();
			}
			else
			{
				_effectDisable.Fire();
			}

			if (Game.Settings.IsShadowsOn)
			{
				_shadowEnable.Fire();
			}
			else
			{
				_shadowDisable.Fire();
			}
		}
	}
}
