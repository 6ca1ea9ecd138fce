/*
 * Loads a BitArea from a streaming-asset file once and hands it to every caller. The first
 * GetGridAsync creates the cached task. That task reads the file bytes, parses them on a new
 * thread and resolves with the result, and its continuation then fires _onReady for the
 * subscribers. Callers that arrive after the task has finished get their callback at once with the
 * stored result.
 */
using Map.Objects;
using Map.Serializers;
using System;
using System.Threading;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityTools.Threading;
using Utils;

namespace Map.Utils
{
    public class MapBitAreaLoader
    {
        private readonly IDispatcher _dispatcher;

        private BitArea _cells;

        private IUnityTask<BitArea> _task;

        private StreamingAssetFileLoader _loader;

        private Signal<BitArea> _onReady;

        public MapBitAreaLoader(string fileName, GameContextProvider contextProvider)
        {
            _dispatcher = contextProvider.Dispatcher;
            _onReady = new Signal<BitArea>(contextProvider.Lifetime);
            _loader = new StreamingAssetFileLoader(fileName, contextProvider.Dispatcher, contextProvider.CoroutineProvider);
        }

        public void GetGridAsync(Lifetime lifetime, Action<BitArea> callBack)
        {
            var task = GetGrid();

            // A finished task calls back immediately with its Result instead of subscribing to a
            // signal that has already fired.
            if (task.Finished)
            {
                callBack(task.Result);
                return;
            }

            _onReady.Subscribe(lifetime, callBack);
        }

        private IUnityTask<BitArea> GetGrid()
        {
            // The task is created lazily and then kept, so the file is read and parsed at most
            // once per loader.
            return _task ?? (_task = new UnityTask<BitArea>(GetGridInternal, _dispatcher)
                .Then(data =>
                {
                    _onReady.Fire(data);
                }));
        }

        private void GetGridInternal(IUnityTask<BitArea> task)
        {
            // read file
            _loader.Result().Then(bytes =>
            {
                // Parsing runs on a separate thread, so the task is resolved from that thread
                // rather than from the dispatcher's.
                new Thread(() =>
                {
                    BitArea cells = MapBitAreaSerializer.FromBytes(bytes);
                    task.Resolve(cells);
                }).Start();
            });
        }
    }
}
