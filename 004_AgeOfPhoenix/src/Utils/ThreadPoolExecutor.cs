using System;
using System.Threading;
using UnityEngine;
using UnityTools.Threading;

namespace Utils
{
	/// <summary>
	/// Runs work on the thread pool and hands its result back through the dispatcher, so the
	/// task's callbacks run on the main thread. Work that throws is logged and its task never
	/// resolves.
	/// </summary>
	public class ThreadPoolExecutor
	{
		private readonly IDispatcher _dispatcher;
		private readonly ILogger _logger;

		public ThreadPoolExecutor(IDispatcher dispatcher, ILogger logger)
		{
			_dispatcher = dispatcher;
			_logger = logger;
		}

		public IUnityTask<T> QueueUserWorkItem<T>(Func<T> work)
		{
			var task = new UnityTask<T>(_dispatcher);
			ThreadPool.QueueUserWorkItem(state =>
			{
				T result;
				try
				{
					result = work();
				}
				catch (Exception e)
				{
					_logger.LogException(e, null);
					return;
				}
				task.Resolve(result);
			});
			return task;
		}
	}
}
