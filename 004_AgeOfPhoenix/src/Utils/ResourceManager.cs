using System;
using System.Collections;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Hands out one ResourceResult per Resources path: the prefab at that path and a pool of its
    /// instances.
    /// </summary>
    public class ResourceManager : IDisposable
    {
        private readonly ICoroutineProvider _coroutineProvider;
        private readonly Dictionary<string, ResourceResult> _results = new Dictionary<string, ResourceResult>();

        public ResourceManager(ICoroutineProvider coroutineProvider)
        {
            _coroutineProvider = coroutineProvider;
        }

        public ResourceResult GetPrefab(string path)
        {
            ResourceResult result;
            if (!_results.TryGetValue(path, out result))
            {
                result = new ResourceResult(path, _coroutineProvider);
                _results[path] = result;
            }
            return result;
        }

        /// <summary>
        /// Destroys the pooled instances of every prefab; handed-out ones stay.
        /// </summary>
        public void Collect()
        {
            foreach (ResourceResult result in _results.Values)
            {
                result.Collect();
            }
        }

        public void Dispose()
        {
            foreach (ResourceResult result in _results.Values)
            {
                result.Dispose();
            }
            _results.Clear();
        }

        /// <summary>
        /// A prefab by Resources path. LoadAsync loads it in the background; Instantiate loads it
        /// at once when that has not happened yet. Dispose destroys its instances and drops the
        /// prefab, which a later use loads again.
        /// </summary>
        public class ResourceResult : PrefabPoolFactory
        {
            private readonly string _path;
            private readonly ICoroutineProvider _coroutineProvider;
            private readonly List<Action<ResourceResult>> _listeners = new List<Action<ResourceResult>>();
            private GameObject _prefab;
            private Coroutine _loading;

            public ResourceResult(string path, ICoroutineProvider coroutineProvider) : base(null)
            {
                _path = path;
                _coroutineProvider = coroutineProvider;
            }

            /// <summary>
            /// True once a load has finished, whether or not it found the prefab.
            /// </summary>
            public bool IsCompleted { get; private set; }

            /// <summary>
            /// True when a finished load found no prefab at the path.
            /// </summary>
            public bool IsError { get { return IsCompleted && _prefab == null; } }

            public override GameObject Prefab
            {
                get
                {
                    if (_prefab == null)
                    {
                        // A background load still running is overtaken; its listeners are told now.
                        StopLoading();
                        _prefab = Resources.Load<GameObject>(_path);
                        Loaded();
                    }
                    return _prefab;
                }
            }

            /// <summary>
            /// Calls the listener at once when the prefab is loaded, else once it has loaded, unless
            /// the lifetime has ended by then.
            /// </summary>
            public void LoadAsync(Lifetime lifetime, Action<ResourceResult> onLoaded)
            {
                if (IsCompleted)
                {
                    onLoaded(this);
                    return;
                }

                _listeners.Add(lifetime, onLoaded);
                if (_loading == null)
                {
                    // The coroutine may finish inside StartCoroutine, before it could be stored.
                    Coroutine loading = _coroutineProvider.StartCoroutine(LoadPrefabAsync());
                    if (!IsCompleted)
                        _loading = loading;
                }
            }

            public override void Dispose()
            {
                StopLoading();
                _listeners.Clear();
                base.Dispose();
                _prefab = null;
                IsCompleted = false;
            }

            private IEnumerator LoadPrefabAsync()
            {
                ResourceRequest request = Resources.LoadAsync<GameObject>(_path);
                yield return request;
                _loading = null;
                if (_prefab == null)
                {
                    _prefab = request.asset as GameObject;
                }
                Loaded();
            }

            private void StopLoading()
            {
                if (_loading == null)
                    return;

                _coroutineProvider.StopCoroutine(_loading);
                _loading = null;
            }

            private void Loaded()
            {
                IsCompleted = true;
                if (_prefab == null)
                {
                    Debug.LogError("ResourceManager: no prefab at " + _path);
                }
                foreach (Action<ResourceResult> listener in _listeners.ToArray())
                {
                    listener(this);
                }
                _listeners.Clear();
            }
        }
    }
}
