using System;
using System.Collections.Generic;
using AsyncBundles;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Utils;
using Utils.AsyncImage;

namespace UnityEngine
{
    /// <summary>
    /// Hands out one AsyncSprite per sprite name and one atlas per resource path, so names that
    /// resolve to the same path share one load. While an unload lock is held, atlases whose last
    /// sprite is released stay loaded; they unload when the last lock is disposed.
    /// </summary>
    public class AsyncSpriteManager
    {
        private readonly Lifetime _lifetime;
        private readonly IResourcePathProvider _pathProvider;
        private readonly AsyncBundleManager _bundleManager;
        private readonly ICoroutineProvider _coroutineProvider;
        private readonly AsyncPreloaderData _preloaderData;
        private readonly Dictionary<string, AsyncSprite> _sprites = new Dictionary<string, AsyncSprite>();
        private readonly Dictionary<IResourcePath, AsyncTextureAtlas> _atlases = new Dictionary<IResourcePath, AsyncTextureAtlas>();
        private int _unloadLocks;

        public AsyncSpriteManager(Lifetime lifetime, IResourcePathProvider pathProvider, AsyncBundleManager bundleManager,
            ICoroutineProvider coroutineProvider, AsyncPreloaderData preloaderData)
        {
            _lifetime = lifetime;
            _pathProvider = pathProvider;
            _bundleManager = bundleManager;
            _coroutineProvider = coroutineProvider;
            _preloaderData = preloaderData;
        }

        public bool IsUnloadLocked { get { return _unloadLocks > 0; } }

        /// <summary>
        /// True when the path provider knows the name.
        /// </summary>
        public bool HasSprite(string spriteName)
        {
            return _pathProvider.HasPath(spriteName);
        }

        public AsyncSprite Get(string spriteName)
        {
            AsyncSprite sprite;
            if (!_sprites.TryGetValue(spriteName, out sprite))
            {
                IResourcePath path = _pathProvider.Get(spriteName);
                AsyncTextureAtlas atlas;
                if (!_atlases.TryGetValue(path, out atlas))
                {
                    atlas = new AsyncTextureAtlas(_lifetime, path, _bundleManager, _coroutineProvider, this);
                    _atlases[path] = atlas;
                }
                sprite = new AsyncSprite(_lifetime, atlas, spriteName, _preloaderData);
                _sprites[spriteName] = sprite;
            }
            return sprite;
        }

        public IDisposable LockUnload()
        {
            _unloadLocks++;
            return new UnloadLock(this);
        }

        private void Unlock()
        {
            if (--_unloadLocks > 0)
                return;

            foreach (AsyncTextureAtlas atlas in _atlases.Values)
            {
                atlas.UnloadIfUnused();
            }
        }

        /// <summary>
        /// Holds off unloading until disposed.
        /// </summary>
        private class UnloadLock : IDisposable
        {
            private AsyncSpriteManager _manager;

            public UnloadLock(AsyncSpriteManager manager)
            {
                _manager = manager;
            }

            public void Dispose()
            {
                // A second Dispose does nothing.
                if (_manager != null)
                {
                    _manager.Unlock();
                    _manager = null;
                }
            }
        }
    }
}
