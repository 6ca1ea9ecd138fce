/*
 * Keeps a reference count for one asset bundle and runs its load and unload through a coroutine
 * and a nested lifetime. The first Retain calls Load, which retains each dependency through the
 * shared manager and starts LoadAsync. Unload ends that lifetime, which stops the coroutine and
 * releases the dependencies. AsyncBundleLoader holds the flags callers poll, and the two signals
 * report a finished load and the removal of a loaded bundle. KeepHandle only decides whether
 * Unload also drops assets already taken out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace AsyncBundles
{
    /// <summary>
    /// One asset bundle, loaded from its URI while any loader retains it; its dependencies are
    /// retained and loaded first. When the last loader releases it, the bundle unloads; loaded
    /// assets stay only while some holder keeps the instances made from them.
    /// </summary>
    public class AsyncBundle : IAsyncRefs
    {
        /// <summary>
        /// Shared by all AsyncBundles; each constructor takes the next value, so ids start at 1.
        /// </summary>
        private static int _instances;

        private readonly int _instanceId;
        private readonly Lifetime _lifetime;
        private readonly IUriBundle _uriBundle;
        private readonly AsyncBundleManager _manager;
        private readonly ICoroutineProvider _coroutineProvider;
        /// <summary>
        /// A set, so retaining the same holder twice counts once and a single Release frees it.
        /// </summary>
        private readonly HashSet<object> _refs = new HashSet<object>();
        /// <summary>
        /// Holders of KeepInstance handles; while any remain, Unload leaves loaded assets in
        /// memory.
        /// </summary>
        private readonly HashSet<object> _keeps = new HashSet<object>();
        private readonly Signal<AsyncBundle> _onLoaded;
        private readonly Signal<AsyncBundle> _onUnloaded;
        private readonly AsyncBundleLoader _loader = new AsyncBundleLoader();
        /// <summary>
        /// Non-null from Load until Unload, including while the download runs; terminating it
        /// undoes the dependency retains and the coroutine.
        /// </summary>
        private LifetimeDefinition _loadDefinition;

        public AsyncBundle(Lifetime lifetime, IUriBundle uriBundle, AsyncBundleManager manager, ICoroutineProvider coroutineProvider)
        {
            _instanceId = ++_instances;
            _lifetime = lifetime;
            _uriBundle = uriBundle;
            _manager = manager;
            _coroutineProvider = coroutineProvider;
            _onLoaded = new Signal<AsyncBundle>(lifetime);
            _onUnloaded = new Signal<AsyncBundle>(lifetime);
        }

        public int InstanceId { get { return _instanceId; } }
        public string Name { get { return _uriBundle.Name; } }
        public IEnumerable<object> Refs { get { return _refs; } }
        public AsyncBundleLoader Loader { get { return _loader; } }

        /// <summary>
        /// Null until loaded, after a failed load and after unloading.
        /// </summary>
        public AssetBundle Bundle { get; private set; }

        public void Retain(object value)
        {
            // Only the step from zero holders to one starts a load; later holders share it.
            if (_refs.Add(value) && _refs.Count == 1)
            {
                Load();
            }
        }

        public void Release(object value)
        {
            // Removing an unknown holder, or one of several, leaves the bundle loaded.
            if (_refs.Remove(value) && _refs.Count == 0)
            {
                Unload();
            }
        }

        /// <summary>
        /// While the handle is not disposed, unloading the bundle keeps the assets loaded from it,
        /// so instances made from them stay whole.
        /// </summary>
        public IDisposable KeepInstance(object value)
        {
            // The same value kept twice is stored once, so disposing either handle ends the keep.
            _keeps.Add(value);
            return new KeepHandle(this, value);
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action<AsyncBundle> listener)
        {
            _onLoaded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUnloaded(Lifetime lifetime, Action<AsyncBundle> listener)
        {
            _onUnloaded.Subscribe(lifetime, listener);
        }

        private void Load()
        {
            // Stops a second load while one is running or done.
            if (_loadDefinition != null)
                return;

            _loadDefinition = Lifetimes.Define(_lifetime);
            Lifetime loadLifetime = _loadDefinition.Lifetime;
            var dependencies = new List<AsyncBundle>();
            if (_uriBundle.Dependencies != null)
            {
                foreach (UriBundle uriDependency in _uriBundle.Dependencies)
                {
                    AsyncBundle dependency = _manager.Get(uriDependency);
                    // This bundle is the dependency's holder, so if A depends on B, B stays loaded
                    // until A's load lifetime ends; B stays while any dependent holds it.
                    dependency.Retain(this);
                    loadLifetime.AddAction(() => dependency.Release(this));
                    dependencies.Add(dependency);
                }
            }

            _loader.IsLoading = true;
            Coroutine coroutine = _coroutineProvider.StartCoroutine(LoadAsync(dependencies));
            // Stopping the coroutine on termination means an Unload during the download leaves
            // nothing to set Bundle later.
            loadLifetime.AddAction(() => _coroutineProvider.StopCoroutine(coroutine));
        }

        private IEnumerator LoadAsync(List<AsyncBundle> dependencies)
        {
            // A bundle loads only after the bundles its assets refer to.
            foreach (AsyncBundle dependency in dependencies)
            {
                // A failed dependency ends the wait through IsError, so this bundle still tries
                // its own load.
                while (!dependency.Loader.IsLoaded && !dependency.Loader.IsError)
                    yield return null;
            }

            var www = new WWW(_uriBundle.Uri);
            yield return www;

            _loader.IsLoading = false;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(string.Format("AsyncBundle {0}: {1}", _uriBundle.Uri, www.error));
                _loader.IsError = true;
            }
            else
            {
                Bundle = www.assetBundle;
                // A download with no error can still give no bundle, and that counts as an error
                // too.
                _loader.IsError = Bundle == null;
            }
            _loader.IsLoaded = !_loader.IsError;
            www.Dispose();
            // Fires after a failure as well, so listeners check Loader.IsError.
            _onLoaded.Fire(this);
        }

        private void Unload()
        {
            if (_loadDefinition == null)
                return;

            LifetimeDefinition definition = _loadDefinition;
            _loadDefinition = null;
            bool wasLoaded = _loader.IsLoaded;
            if (Bundle != null)
            {
                // With no keep handles, true also unloads assets taken from the bundle; with any,
                // those assets stay for the instances that use them.
                Bundle.Unload(_keeps.Count == 0);
                Bundle = null;
            }
            _loader.IsLoaded = false;
            _loader.IsLoading = false;
            _loader.IsError = false;
            // Ending the load lifetime stops a running coroutine and releases the dependencies,
            // which may then unload after this bundle.
            definition.Terminate();
            // A failed load, or one cut short, fires no unload signal.
            if (wasLoaded)
            {
                _onUnloaded.Fire(this);
            }
        }

        /// <summary>
        /// Keeps the bundle loaded for one holder until disposed.
        /// </summary>
        private class KeepHandle : IDisposable
        {
            private AsyncBundle _bundle;
            private readonly object _value;

            public KeepHandle(AsyncBundle bundle, object value)
            {
                _bundle = bundle;
                _value = value;
            }

            public void Dispose()
            {
                if (_bundle != null)
                {
                    _bundle._keeps.Remove(_value);
                    // Nulled so that a second Dispose does nothing.
                    _bundle = null;
                }
            }
        }
    }

    /// <summary>
    /// The load state of an AsyncBundle.
    /// </summary>
    public class AsyncBundleLoader
    {
        public bool IsLoading { get; internal set; }
        public bool IsLoaded { get; internal set; }
        public bool IsError { get; internal set; }
    }
}
