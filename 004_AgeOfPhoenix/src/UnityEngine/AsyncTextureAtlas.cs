/*
 * Loads the sprites of one resource path on demand and drops them again. The first Retain calls
 * Load, which waits for the path to be ready. It then reads the asset either from Resources or
 * from the path's bundle in a coroutine, and Loaded fills the name-to-sprite map and fires the
 * loaded signal. Every piece of a load (path subscription, coroutine, bundle retain) hangs on
 * _loadDefinition's lifetime, so Unload cancels a load at any stage by terminating it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AsyncBundles;
using BundleManifests;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Api.Utils.AsyncImage;
using Utils;
using Utils.AsyncImage;

namespace UnityEngine
{
    /// <summary>
    /// The sprites of one resource path: a single sprite, or the sprites of an atlas settings
    /// asset. It loads on the first retain, from its bundle or, with no bundle, from Resources,
    /// and unloads when the last sprite is released, unless the manager's unloading is locked or
    /// the atlas settings say not to.
    /// </summary>
    public class AsyncTextureAtlas : IAsyncTextureAtlas
    {
        private readonly Lifetime _lifetime;
        private readonly IResourcePath _path;
        private readonly AsyncBundleManager _bundleManager;
        private readonly ICoroutineProvider _coroutineProvider;
        private readonly AsyncSpriteManager _manager;
        /// <summary>
        /// Sprites now retaining the atlas; as a set, each counts once, and Retain and Release act
        /// only when it changes.
        /// </summary>
        private readonly HashSet<AsyncSprite> _refs = new HashSet<AsyncSprite>();
        private readonly Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();
        private readonly Signal<IAsyncTextureAtlas> _onLoaded;
        private readonly Signal<IAsyncTextureAtlas> _onUnloaded;
        private readonly Signal<IAsyncTextureAtlas> _onRelease;
        private readonly Signal<IAsyncTextureAtlas> _onRetain;
        /// <summary>
        /// Set from Load until Unload, even after loading finishes; null means nothing is loaded or
        /// loading.
        /// </summary>
        private LifetimeDefinition _loadDefinition;
        private bool _doNotUnload;

        public AsyncTextureAtlas(Lifetime lifetime, IResourcePath path, AsyncBundleManager bundleManager,
            ICoroutineProvider coroutineProvider, AsyncSpriteManager manager)
        {
            _lifetime = lifetime;
            _path = path;
            _bundleManager = bundleManager;
            _coroutineProvider = coroutineProvider;
            _manager = manager;
            _onLoaded = new Signal<IAsyncTextureAtlas>(lifetime);
            _onUnloaded = new Signal<IAsyncTextureAtlas>(lifetime);
            _onRelease = new Signal<IAsyncTextureAtlas>(lifetime);
            _onRetain = new Signal<IAsyncTextureAtlas>(lifetime);
        }

        public bool IsLoaded { get; private set; }
        public bool IsError { get; private set; }
        public bool IsLoading { get { return _loadDefinition != null && !IsLoaded; } }
        /// <summary>
        /// Only 0 or 1: the load reports no partial progress.
        /// </summary>
        public float Progress { get { return IsLoaded ? 1f : 0f; } }
        public IResourcePath TexturePath { get { return _path; } }
        public int RefsCount { get { return _refs.Count; } }
        public IEnumerable<AsyncSprite> Refs { get { return _refs; } }

        public Sprite Get(string spriteName)
        {
            Sprite sprite;
            return _sprites.TryGetValue(spriteName, out sprite) ? sprite : null;
        }

        public void Retain(AsyncSprite asyncSprite)
        {
            // Only a sprite's first retain fires and loads; Load itself returns early when a load
            // is already under way.
            if (_refs.Add(asyncSprite))
            {
                _onRetain.Fire(this);
                Load();
            }
        }

        public void Release(AsyncSprite asyncSprite)
        {
            if (_refs.Remove(asyncSprite))
            {
                _onRelease.Fire(this);
                UnloadIfUnused();
            }
        }

        internal void UnloadIfUnused()
        {
            // While the manager holds an unload lock this does nothing; the manager calls it again
            // on every atlas once the last lock is disposed.
            if (_refs.Count == 0 && !_doNotUnload && !_manager.IsUnloadLocked)
            {
                Unload();
            }
        }

        /// <summary>
        /// Unloads now, even while sprites still retain the atlas; the next retain loads it again.
        /// </summary>
        public void Unload()
        {
            if (_loadDefinition == null)
                return;

            // The field is cleared before the signal fires, so an Unload reached from a listener
            // returns at the null check.
            LifetimeDefinition definition = _loadDefinition;
            _loadDefinition = null;
            // A load cancelled before it finished fires no unloaded signal.
            bool wasLoaded = IsLoaded;
            if (wasLoaded)
            {
                // Fired while the sprites are still there.
                _onUnloaded.Fire(this);
            }
            _sprites.Clear();
            IsLoaded = false;
            IsError = false;
            // Terminating last stops the coroutine, releases the bundle and drops the path
            // subscription, so a cancelled load never reaches Loaded.
            definition.Terminate();
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action<IAsyncTextureAtlas> listener)
        {
            _onLoaded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUnLoaded(Lifetime lifetime, Action<IAsyncTextureAtlas> listener)
        {
            _onUnloaded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRelease(Lifetime lifetime, Action<IAsyncTextureAtlas> listener)
        {
            _onRelease.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRetain(Lifetime lifetime, Action<IAsyncTextureAtlas> listener)
        {
            _onRetain.Subscribe(lifetime, listener);
        }

        private void Load()
        {
            if (_loadDefinition != null)
                return;

            // A child of the atlas lifetime, so ending that lifetime also cancels the load.
            _loadDefinition = Lifetimes.Define(_lifetime);
            // Callbacks keep this load's own definition, not whatever the field holds later.
            LifetimeDefinition definition = _loadDefinition;
            _path.SubscribeOnReady(definition.Lifetime, path =>
            {
                if (path.Bundle == null)
                {
                    // Without a bundle only a single Sprite is looked for, by file name.
                    ResourceRequest request = Resources.LoadAsync<Sprite>(path.FileName);
                    StartLoad(definition, WaitAsset(request, () => request.asset));
                }
                else
                {
                    LoadFromBundle(definition);
                }
            });
        }

        private void LoadFromBundle(LifetimeDefinition definition)
        {
            AsyncBundle bundle = _bundleManager.Get(_path.Bundle);
            // Guards against starting twice, since both the subscription and the direct call below
            // can run the handler.
            bool started = false;
            Action<AsyncBundle> onBundleLoaded = loaded =>
            {
                if (started)
                    return;
                started = true;
                // A bundle that failed to load still ends the wait: Loaded(null) marks the atlas
                // loaded with an error.
                if (bundle.Bundle == null)
                {
                    Loaded(null);
                    return;
                }
                // The type comes from the path, so the asset may be a sprite or an atlas settings
                // asset.
                AssetBundleRequest request = bundle.Bundle.LoadAssetAsync(_path.FileName, _path.ResourceType.ToType());
                StartLoad(definition, WaitAsset(request, () => request.asset));
            };
            bundle.SubscribeOnLoaded(definition.Lifetime, onBundleLoaded);
            // The sprites are taken out of the bundle, so its unloading leaves them in place.
            bundle.Retain(this);
            definition.Lifetime.AddAction(() => bundle.Release(this));
            // A bundle that is already loaded or has already failed may not fire the signal again,
            // so the handler runs at once.
            if (bundle.Loader.IsLoaded || bundle.Loader.IsError)
            {
                onBundleLoaded(bundle);
            }
        }

        private void StartLoad(LifetimeDefinition definition, IEnumerator routine)
        {
            Coroutine coroutine = _coroutineProvider.StartCoroutine(routine);
            definition.Lifetime.AddAction(() => _coroutineProvider.StopCoroutine(coroutine));
        }

        private IEnumerator WaitAsset(AsyncOperation request, Func<Object> asset)
        {
            yield return request;
            Loaded(asset());
        }

        private void Loaded(Object asset)
        {
            var sprite = asset as Sprite;
            var settings = asset as AsyncTextureAtlasSettings;
            if (sprite != null)
            {
                // A single sprite is stored under the path's name; a settings asset stores each of
                // its sprites under that sprite's own name.
                _sprites[_path.Name] = sprite;
            }
            else if (settings != null)
            {
                foreach (Sprite item in settings.Sprites)
                {
                    if (item != null)
                        _sprites[item.name] = item;
                }
                // Kept through later Unloads; it only blocks the automatic unload in
                // UnloadIfUnused.
                _doNotUnload = settings.DonNotUnload;
            }
            // For example, a null asset or one of another type gives IsError true, yet IsLoaded is
            // still set and the signal fires, so waiting sprites stop waiting and get a null
            // Sprite.
            IsError = sprite == null && settings == null;
            IsLoaded = true;
            _onLoaded.Fire(this);
        }
    }
}
