/*
 * Runs the initialization of queued client managers one at a time as coroutines. Each manager's
 * Initialize coroutine must finish before its FinalizeInit is called and before the next manager
 * is dequeued.
 */
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace AgeOfPhoenix.Client.Assets.System.Core {
	public class ScheduleInitializeManager : AClientManager
	{
    readonly Queue<AClientManager> _scheduleQueue = new Queue<AClientManager>();
		private bool _inited;
		
		public ScheduleInitializeManager(Lifetime lifetime)
		{
			dao = lifetime;
		}

		public void AddToInitializeQueue(AClientManager manager) { _scheduleQueue.Enqueue(manager); }

		private IEnumerator RunScheduleInitialise()
		{
			var count = _scheduleQueue.Count;
			while (count > 0)
			{
				AClientManager oper = _scheduleQueue.Dequeue();
				yield return Game.CoroutineProvider.StartCoroutine(oper.Initialize());
				oper.FinalizeInit();
				// The count is read again after each manager, so managers enqueued while another
				// is initializing also run in this same pass; the loop stops only when the queue
				// is empty.
				count = _scheduleQueue.Count;
			}

			_inited = true;
		}

		public override IEnumerator Initialize() { yield return Game.CoroutineProvider.StartCoroutine(RunScheduleInitialise()); }
	}
}
