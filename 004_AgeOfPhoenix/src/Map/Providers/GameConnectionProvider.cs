/*
 * Base connection provider whose virtual defaults report no connection and ignore subscriptions
 * until a subclass overrides them.
 */
using System;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
	public class GameConnectionProvider
	{
		public virtual bool Connected
		{
			get { return false; }
		}

		public virtual void SubscribeOnConnect(Lifetime lifetime, Action listener)
		{
		}

		public virtual void SubscribeOnClose(Lifetime lifetime, Action listener)
		{
		}
	}
}
