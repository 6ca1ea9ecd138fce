/*
 * Base GUI provider: by default no window is open and no controller is active, and window open or
 * close subscriptions are dropped.
 */
using System;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.Providers
{
	public class GameGUIProvider
	{
		public virtual void SubscribeOnWindowOpened(Lifetime lifetime, Action listener)
		{
		}

		public virtual void SubscribeOnWindowClosed(Lifetime lifetime, Action listener)
		{
		}

		public virtual bool WindowOpened
		{
			get { return false; }
		}

		public virtual bool HasActiveController
		{
			get { return false; }
		}
	}
}
