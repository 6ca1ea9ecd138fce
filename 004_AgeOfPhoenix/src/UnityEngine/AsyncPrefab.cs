/*
 * Loads one prefab asynchronously on demand and shares it among reference holders: a holder's
 * first Retain starts a load, and when the last holder calls Release the load is torn down unless
 * DoNotUnload is set. Loading waits for the resource path to be ready, then reads the asset either
 * from Resources or from an AsyncBundle obtained from the bundle manager. Each load gets its own
 * lifetime definition, and teardown actions for coroutines, bundle holds and Prefab are registered
 * on it so Unload can end them all at once. Listeners hear OnLoaded and OnReady when the asset
 * arrives, and OnUnload when a loaded prefab is unloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using AsyncBundles;
using UnityEngine;
using Utils;
using Utils.AsyncImage;

namespace UnityEngine
{
    public class AsyncPrefab : AsyncBundles.IAsyncRefs
    {
        /// <summary>
        /// Counter shared by every AsyncPrefab; each constructor increments it, so the first
        /// instance gets id 1, the second 2, and so on.
        /// </summary>
        private static int _instances;
        private readonly int _instanceId;
        private readonly Lifetime _lifetime;
        private readonly IResourcePath _path;
        private readonly AsyncBundleManager _bundleManager;
        private readonly ICoroutineProvider _coroutineProvider;
        /// <summary>
        /// Distinct holders that retained this prefab; a HashSet, so retaining the same object
        /// twice still counts once.
        /// </summary>
        private readonly HashSet<object> _refs;
        private readonly Signal<AsyncPrefab> _onReady;
        private readonly Signal<AsyncPrefab> _onLoaded;
        private readonly Signal<AsyncPrefab> _onUnload;
        private bool _doNotUnload;
        /// <summary>
        /// Non-null while a load is in progress or loaded; Load uses it to avoid starting a second
        /// load.
        /// </summary>
        private LifetimeDefinition _loadDefinition;
        private bool _unloadInstances;
        private AsyncBundle _asyncBundle;
        /// <summary>
        /// Handle from AsyncBundle.KeepInstance, held while UnloadInstances is false and disposed
        /// when it turns true or the owning lifetime ends.
        /// </summary>
        private IDisposable _keepInstance;
        private bool _releaseBundleOnReady;

        public AsyncPrefab(Lifetime lifetime, IResourcePath path, AsyncBundleManager bundleManager, ICoroutineProvider coroutineProvider)
        {
            _instanceId = _instances = _instances + 1;
            _lifetime = lifetime;
            _bundleManager = bundleManager;
            _coroutineProvider = coroutineProvider;
            _path = path;
            _refs = new HashSet<object>();
            _onReady = new Signal<AsyncPrefab>(_lifetime);
            _onLoaded = new Signal<AsyncPrefab>(_lifetime);
            _onUnload = new Signal<AsyncPrefab>(_lifetime);
            // When the manager's lifetime ends, the keep-instance handle on the bundle is dropped.
            _lifetime.AddAction(delegate
            {
                if (_keepInstance != null)
                {
                    _keepInstance.Dispose();
                    _keepInstance = null;
                }
            });

            // _asyncBundle is still null here, so these setters only store false and touch no
            // bundle.
            this.DoNotUnload = false;
            this.UnloadInstances = false;
            this.ReleaseBundleOnReady = false;
        }

        public bool UnloadInstances
        {
            get { return _unloadInstances; }
            // Switching to true drops the current bundle's keep-instance handle; switching back to
            // false takes a new one if none is held; with no bundle only the flag changes.
            set
            {
                _unloadInstances = value;
                if (_asyncBundle != null)
                {
                    if (_unloadInstances)
                    {
                        if (_keepInstance != null)
                        {
                            _keepInstance.Dispose();
                            _keepInstance = null;
                        }
                    }
                    else
                    {
                        if (_keepInstance == null)
                        {
                            _keepInstance = _asyncBundle.KeepInstance(this);
                        }
                    }
                    
                }
            }
        }

        public bool DoNotUnload
        {
            get { return _doNotUnload; }
            set { _doNotUnload = value; }
        }

        public bool ReleaseBundleOnReady
        {
            get { return _releaseBundleOnReady; }
            // With a bundle, setting true after the prefab is ready releases this prefab's hold on
            // the bundle at once; any other change retains the bundle again.
            set
            {
                _releaseBundleOnReady = value;
                
                if (_asyncBundle != null)
                {
                    if (value && this.IsReady)
                    {
                        _asyncBundle.Release(this);
                    }
                    else
                    {
                        _asyncBundle.Retain(this);
                    }
                }
            }
        }

        public PrefabPoolInstances Prefab { get; private set; }
        public int InstanceId { get { return _instanceId; } }
        public IResourcePath ResourcePath { get { return _path; } }
        public IEnumerable<object> Refs { get { return _refs; } }
        public string Name { get { return _path.Name; } }
        public bool IsReady { get { return Prefab != null; } }

        /// <summary>
        /// Unlike Unload, this drops the keep handle and collects and clears Prefab whatever
        /// UnloadInstances says, so IsReady becomes false and the next Retain loads again.
        /// </summary>
        public void ForceUnload()
        {
            if (_keepInstance != null) 
            {
                _keepInstance.Dispose();
                _keepInstance = null;
            }
            Unload();
            if (Prefab != null)
            {
                Prefab.Collect();
                Prefab = null;
            }
        }

        /// <summary>
        /// Unknown holders are ignored; unloading happens only when the set becomes empty by this
        /// call and DoNotUnload is false.
        /// </summary>
        public void Release(object value)
        {
            if (_refs.Remove(value))
            {
                if (_refs.Count == 0 && !_doNotUnload)
                {
                    Unload();
                }
            }
        }

        /// <summary>
        /// If already ready the listener runs immediately and is not subscribed, so it gets exactly
        /// one call either way.
        /// </summary>
        public void OnReady(Lifetime lifetime, Action<AsyncPrefab> listener)
        {
            if (this.IsReady) 
            {
                listener(this);
            } 
            else 
            {
                _onReady.Subscribe(lifetime, listener);
            }
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action<AsyncPrefab> listener)
        {
            _onLoaded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUnload(Lifetime lifetime, Action<AsyncPrefab> listener)
        {
            _onUnload.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Only a holder not already in the set triggers Load; Load itself returns early if a load
        /// is running or Prefab exists.
        /// </summary>
        public void Retain(object value)
        {
            if (_refs.Add(value))
            {
                this.Load();
            }
        }

        private void Load()
        {
            // Prefab can still be set after Unload when UnloadInstances was false, in which case
            // no new load starts.
            if (Prefab == null && _loadDefinition == null)
            {
                _loadDefinition = Lifetimes.Define(_lifetime);
                // Registering Unload here makes the load lifetime's end unload the prefab too.
                _loadDefinition.Lifetime.AddAction(Unload);
                if (_path.IsReady)
                {
                    LoadBundle();
                }
                else
                {
                    _path.SubscribeOnReady(_loadDefinition.Lifetime, (path) =>
                    {
                        // If every holder released while the path was not ready, the pending load
                        // is cancelled instead of fetching a prefab nobody holds.
                        if (_refs.Count != 0)
                        {
                            LoadBundle();
                        }
                        else
                        {
                            Unload();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Does nothing when no load is active. OnUnload fires only if a prefab had actually been
        /// produced.
        /// </summary>
        private void Unload()
        {
            if (_loadDefinition != null)
            {
                // Dropping the bundle reference makes later UnloadInstances and
                // ReleaseBundleOnReady changes affect no bundle.
                _asyncBundle = null;
                LifetimeDefinition loadDefinition = _loadDefinition;
                if (Prefab != null)
                {
                    if (this.UnloadInstances)
                    {
                        Prefab.Collect();
                    }
                    _onUnload.Fire(this);
                } 
                // Clearing the field before Terminate makes Unload a no-op if it is re-entered
                // through the Unload action registered on the same lifetime.
                _loadDefinition = null;
                loadDefinition.Terminate();
            }
        }

        private void LoadBundle()
        {
            // A path without a bundle is loaded from Resources by Name; a bundled path is loaded
            // from the bundle by FileName.
            if (_path.Bundle == null)
            {
                // The coroutine is stopped when the load lifetime ends, so a finished Unload
                // leaves no pending load writing Prefab.
                IEnumerator loader = LoadPrefabAsync(Resources.LoadAsync<GameObject>(_path.Name));
                Coroutine coroutine = _coroutineProvider.StartCoroutine(loader);
                _loadDefinition.Lifetime.AddAction(() =>
                {
                    _coroutineProvider.StopCoroutine(coroutine);
                });
            }
            else
            {
                AsyncBundle asyncBundle = _bundleManager.Get(_path.Bundle);
                _asyncBundle = asyncBundle;
                if (!this.UnloadInstances)
                {
                    _keepInstance = asyncBundle.KeepInstance(this);
                }
                asyncBundle.SubscribeOnLoaded(_loadDefinition.Lifetime, (bundle) => BundleLoaded(asyncBundle));
                // When ReleaseBundleOnReady is set the bundle may be unloaded on purpose after the
                // prefab is taken, so the prefab is kept; otherwise the prefab follows the bundle
                // out.
                asyncBundle.SubscribeOnUnloaded(_loadDefinition.Lifetime, (bundle) =>
                {
                    if (!this.ReleaseBundleOnReady)
                    {
                        this.Unload();
                    }
                });
                // A bundle that finished loading before this subscription is handled immediately
                // here.
                if (asyncBundle.Loader.IsLoaded)
                {
                    BundleLoaded(asyncBundle);
                }
                // The bundle hold taken here is released when the load lifetime ends.
                asyncBundle.Retain(this);
                _loadDefinition.Lifetime.AddAction(() =>
                {
                    asyncBundle.Release(this);
                });
            }
        }

        private void BundleLoaded(AsyncBundle asyncBundle)
        {
            AssetBundle assetBundle = asyncBundle.Bundle;
            
            // With no AssetBundle the prefab never becomes ready and waiting listeners are not
            // called.
            if (assetBundle != null)
            {
                var asyncOperation = assetBundle.LoadAssetAsync<GameObject>(_path.FileName);
                Coroutine coroutine = _coroutineProvider.StartCoroutine(LoadPrefabAsync(asyncOperation));
                _loadDefinition.Lifetime.AddAction(() =>
                {
                    _coroutineProvider.StopCoroutine(coroutine);
                    coroutine = null;
                });                
            }            
        }

        private IEnumerator LoadPrefabAsync(ResourceRequest asyncOperation)
        {
            yield return asyncOperation;
            if (asyncOperation.asset != null)
            {
                Prefab = new PrefabPoolInstances(asyncOperation.asset as GameObject);
                // On teardown Prefab is cleared only when UnloadInstances is true, otherwise the
                // loaded prefab survives Unload and stays ready.
                _loadDefinition.Lifetime.AddAction(() =>
                {
                    if (this.UnloadInstances)
                    {
                        this.Prefab = null;
                    }
                });
                _onLoaded.Fire(this);
                // OnLoaded listeners run first; if one of them cleared Prefab, OnReady is not
                // fired.
                if (this.IsReady)
                {
                    _onReady.Fire(this);
                }
            }
        }
        private IEnumerator LoadPrefabAsync(AssetBundleRequest asyncOperation)
        {
            yield return asyncOperation;
            if (asyncOperation.asset != null)
            {
                Prefab = new PrefabPoolInstances(asyncOperation.asset as GameObject);
                _loadDefinition.Lifetime.AddAction(() =>
                {
                    if (this.UnloadInstances)
                    {
                        this.Prefab = null;
                    }
                });
                // Bundle hold is released once the asset is taken, before listeners run, when
                // ReleaseBundleOnReady is set.
                if(_asyncBundle != null && this.ReleaseBundleOnReady) 
                {
                    _asyncBundle.Release(this);
                }
                _onLoaded.Fire(this);
                if (this.IsReady)
                {
                    _onReady.Fire(this);
                }
            }
        }
    }
}
