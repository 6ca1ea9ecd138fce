/*
 * Loads map_decor.bytes from streaming assets and deserializes it into a decor grid. The first
 * GetGrid call creates the task wrapping this work and every later call returns the same task, so
 * all callers share the first load. Failures are passed to Debug.LogException.
 */
using Map.Objects;
using Map.Serializers;
using UnityEngine;
using UnityTools.Threading;
using Utils;

namespace Map.Providers
{
	public class MapDecorProvider
	{
		private readonly IDispatcher _dispatcher;
		private IUnityTask<DecorCell[,]> _task;
		private StreamingAssetFileLoader _loader;

		public MapDecorProvider(IDispatcher dispatcher, ICoroutineProvider coroutineProvider)
		{
			this._dispatcher = dispatcher;
			this._loader = new StreamingAssetFileLoader("map_decor.bytes", dispatcher, coroutineProvider);
		}

		public IUnityTask<DecorCell[,]> GetGrid()
		{
			return _task ?? (_task = new UnityTask<DecorCell[,]>(GridInternalMethod, _dispatcher).Then(null, Debug.LogException));
		}

		private void GridInternalMethod(IUnityTask<DecorCell[,]> task)
		{
			_loader.Result().Then(
				(bytes) =>
				{
					var grid = MapDecorCellSerializer.FromBytes(bytes);
					task.Resolve(grid);
				}
				);
		}
	}
}
