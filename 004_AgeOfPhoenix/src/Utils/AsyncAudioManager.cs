/*
 * Hands out one asynchronous audio clip handle per clip name and shares one collection loader
 * among all names that resolve to the same resource path. Every loader and handle it creates uses
 * the manager's lifetime. Entries are added to both maps but never removed, so repeated requests
 * return the same objects.
 */
using System.Collections.Generic;
using AsyncBundles;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils.AsyncAudio;
using Utils.AsyncImage;

namespace Utils
{
    public class AsyncAudioManager
    {
        private readonly Lifetime _lifetime;
        private readonly IResourcePathProvider _pathProvider;
        private readonly AsyncBundleManager _bundleManager;
        private readonly ICoroutineProvider _coroutineProvider;
        private readonly AsyncPreloaderData _preloaderData;
        private readonly Dictionary<string, AsyncAudioClip> _mapClips;
        /// <summary>
        /// Keyed by the path object the provider returns, so sharing depends on how IResourcePath
        /// compares; for example, names "a" and "b" that both resolve to path P get two handles
        /// backed by one loader.
        /// </summary>
        private readonly Dictionary<IResourcePath, AsyncAudioCollectionLoader> _mapCollections;
        private readonly Signal<AsyncAudioCollectionLoader> _onCollectionCreated;

        public AsyncAudioManager(Lifetime lifetime, IResourcePathProvider pathLoader,
            AsyncBundleManager bundleManager, ICoroutineProvider coroutineProvider)
        {
            _lifetime = lifetime;
            _pathProvider = pathLoader;
            _bundleManager = bundleManager;
            _coroutineProvider = coroutineProvider;

            _mapClips = new Dictionary<string, AsyncAudioClip>();
            _mapCollections = new Dictionary<IResourcePath, AsyncAudioCollectionLoader>();

            _onCollectionCreated = new Signal<AsyncAudioCollectionLoader>(lifetime);
        }

        /// <summary>
        /// The first call for a name resolves its path and creates the handle, and later calls
        /// return that same instance.
        /// </summary>
        public AsyncAudioClip GetAudioClip(string clipName)
        {
            if (!_mapClips.TryGetValue(clipName, out AsyncAudioClip asyncAudio))
            {
                AsyncAudioCollectionLoader audioLoader = GetAudioCollection(clipName);
                asyncAudio = new AsyncAudioClip(_lifetime, audioLoader, clipName);
                _mapClips[clipName] = asyncAudio;
            }

            return asyncAudio;
        }

        private AsyncAudioCollectionLoader GetAudioCollection(string clipName)
        {
            IResourcePath resourcePath = _pathProvider.Get(clipName);
            if (!_mapCollections.TryGetValue(resourcePath, out AsyncAudioCollectionLoader loader))
            {
                loader = new AsyncAudioCollectionLoader(_lifetime, resourcePath, _bundleManager, _coroutineProvider);
                _mapCollections[resourcePath] = loader;
                // Fired only when a loader is first created for a path, not when an existing one
                // is reused.
                _onCollectionCreated.Fire(loader);
            }

            return loader;
        }
    }
}
