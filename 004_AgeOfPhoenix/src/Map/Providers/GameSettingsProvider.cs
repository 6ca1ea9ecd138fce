/*
 * Base settings provider that enables shadows, animation and effects by default and ignores change
 * subscriptions unless overridden.
 */
using System;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
	public class GameSettingsProvider
	{
		public virtual void SubscribeOnChange(Lifetime lifetime, Action listener)
		{
		}

		public virtual bool Shadows
		{
			get { return true; }
		}

		public virtual bool Animation
		{
			get { return true; }
		}

		public virtual bool Effects
		{
			get { return true; }
		}
	}
}
