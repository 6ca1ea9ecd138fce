/*
 * Caches one AsyncPrefab per name so every caller asking for a name shares the same object and its
 * reference count. The first Get builds it from the provider's resource path; entries are never
 * removed, and all share the manager's lifetime, bundle manager and coroutine provider.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using AsyncBundles;
using UnityEngine;
using Utils;
using Utils.AsyncImage;

namespace UnityEngine
{
    public class AsyncPrefabManager
    {
        private readonly Lifetime _lifetime;
        private readonly IResourcePathProvider _provider;
        private readonly AsyncBundleManager _bundleManager;
        private readonly ICoroutineProvider _coroutineProvider;
        private readonly Dictionary<string, AsyncPrefab> _map;

        public AsyncPrefabManager(Lifetime lifetime, IResourcePathProvider provider, AsyncBundleManager bundleManager, ICoroutineProvider coroutineProvider)
        {
            _lifetime = lifetime;
            _provider = provider;
            _bundleManager = bundleManager;
            _coroutineProvider = coroutineProvider;
            _map = new Dictionary<string, AsyncPrefab>();
        }

        public AsyncPrefab Get(string name)
        {
            AsyncPrefab value;
            // A null name makes Dictionary.TryGetValue throw ArgumentNullException.
            if (!_map.TryGetValue(name, out value))
            {
                IResourcePath path = _provider.Get(name);
                value = new AsyncPrefab(_lifetime, path, _bundleManager, _coroutineProvider);
                _map[name] = value;
            }

            return value;
        }
    }
}
