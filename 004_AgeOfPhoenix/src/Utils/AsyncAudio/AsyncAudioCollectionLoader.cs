/*
 * Loads the audio clips of one resource in an asset bundle and counts the holders that need them:
 * the first Retain starts a load, and a Release that leaves no holders stops it. Loading waits
 * until the resource path is ready, retains the bundle from the bundle manager, and once the
 * bundle is loaded runs an asynchronous asset request in a coroutine. The asset is either one
 * AudioClip or an AsyncAudioCollection, and its clips are indexed by name for Get. A per-load
 * LifetimeDefinition owns the bundle subscriptions and the bundle retain, and terminating it
 * clears the clips and releases the bundle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AsyncBundles;
using BundleManifests;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils.AsyncImage;

namespace Utils.AsyncAudio
{
    public class AsyncAudioCollectionLoader : IAsyncRefs
    {
        /// <summary>
        /// Shared by every instance; each constructor pre-increments it, so ids start at 1.
        /// </summary>
        private static int _instances;

        private readonly Lifetime _lifetime;
        private readonly IResourcePath _path;
        private readonly AsyncBundleManager _bundleManager;
        private readonly ICoroutineProvider _coroutineProvider;
        private readonly AsyncPreloaderData _preloaderData;
        private readonly int _instanceId;
        /// <summary>
        /// A HashSet, so retaining the same holder twice counts it once.
        /// </summary>
        private readonly HashSet<object> _refs;
        private readonly Dictionary<string, AudioClip> _audioClips;

        private readonly Signal<AsyncAudioCollectionLoader> _onLoaded;
        private readonly Signal<AsyncAudioCollectionLoader> _onUnloaded;
        private readonly Signal<AsyncAudioCollectionLoader> _onRelease;
        private readonly Signal<AsyncAudioCollectionLoader> _onRetain;
        /// <summary>
        /// Becomes true only after the asset request yields clips, so unloaded is fired only for
        /// loads that fired loaded.
        /// </summary>
        private bool _loaded;

        public AsyncAudioCollectionLoader(Lifetime lifetime, IResourcePath path, AsyncBundleManager bundleManager,
            ICoroutineProvider coroutineProvider)
        {
            _lifetime = lifetime;
            _path = path;
            _bundleManager = bundleManager;
            _coroutineProvider = coroutineProvider;
            _instanceId = ++_instances;
            _refs = new HashSet<object>();
            _audioClips = new Dictionary<string, AudioClip>();

            _onLoaded = new Signal<AsyncAudioCollectionLoader>(lifetime);
            _onUnloaded = new Signal<AsyncAudioCollectionLoader>(lifetime);
            _onRelease = new Signal<AsyncAudioCollectionLoader>(lifetime);
            _onRetain = new Signal<AsyncAudioCollectionLoader>(lifetime);
        }

        /// <summary>
        /// Non-null from the start of a bundle load until StopLoad; LoadBundle checks it so that a
        /// second start does nothing.
        /// </summary>
        private LifetimeDefinition _loadDefinition;

        public int InstanceId => _instanceId;
        public int RefsCount => _refs.Count;
        public string Name => _path.Name;
        public IEnumerable<object> Refs => _refs;

        /// <summary>
        /// Returns null for an unknown name and also before loading finishes or after an unload.
        /// </summary>
        public AudioClip Get(string clipName)
        {
            _audioClips.TryGetValue(clipName, out AudioClip audioClip);
            return audioClip;
        }

        public void Release(AsyncAudioClip asyncAudio)
        {
            // Removing a holder that was never retained returns false, so no signal fires and the
            // load is not stopped.
            if (_refs.Remove(asyncAudio))
            {
                _onRelease.Fire(this);
                if (_refs.Count == 0)
                {
                    StopLoad();
                }
            }
        }

        public void Retain(AsyncAudioClip asyncAudio)
        {
            // Only a newly added holder starts a load; if a load is already running, LoadBundle
            // sees _loadDefinition and does nothing.
            if (_refs.Add(asyncAudio))
            {
                _onRetain.Fire(this);
                StartLoad();
            }
        }

        public void Unload()
        {
            StopLoad();
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action<AsyncAudioCollectionLoader> listener)
        {
            _onLoaded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUnLoaded(Lifetime lifetime, Action<AsyncAudioCollectionLoader> listener)
        {
            _onUnloaded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRelease(Lifetime lifetime, Action<AsyncAudioCollectionLoader> listener)
        {
            _onRelease.Subscribe(lifetime, listener);
        }

        public void SubscribeOnRetain(Lifetime lifetime, Action<AsyncAudioCollectionLoader> listener)
        {
            _onRetain.Subscribe(lifetime, listener);
        }

        private AsyncAudioCollection _clipCollection;

        private void StartLoad()
        {
            if (_path.IsReady)
            {
                LoadBundle();
            }
            else
            {
                // When the path becomes ready, the holder count is checked again because holders
                // may have released it while waiting.
                _path.SubscribeOnReady(_lifetime, path =>
                {
                    if (_refs.Count > 0)
                    {
                        StartLoad();
                    }
                    else
                    {
                        StopLoad();
                    }
                });
            }
        }

        private void StopLoad()
        {
            if (_loadDefinition != null)
            {
                LifetimeDefinition loadDefinition = _loadDefinition;
                // The field is cleared before Terminate, so a StopLoad reached again during
                // termination finds nothing to stop, and a later StartLoad can create a new
                // definition.
                _loadDefinition = null;
                if (_loaded)
                {
                    // Fired before Terminate, so listeners can still call Get before the closing
                    // action clears the clips.
                    _onUnloaded.Fire(this);
                }
                loadDefinition.Terminate();
            }
        }

        private void LoadBundle()
        {
            // Without a bundle nothing is defined or loaded, and _loaded stays false.
            if(_path.Bundle == null) return;
            if (_loadDefinition == null)
            {
                LifetimeDefinition definition = Lifetimes.Define(_lifetime);
                _loadDefinition = definition;

                AsyncBundle asyncBundle = _bundleManager.Get(_path.Bundle);

                definition.Lifetime.AddBracket(() =>
                    {
                        // Both the loaded signal and the IsLoaded check below can call the
                        // listener, and this flag makes sure the asset is requested only once per
                        // load.
                        bool startLoad = false;
                        Action<AsyncBundle> listener = bundle =>
                        {
                            if(startLoad) return;
                            startLoad = true;
                            // If the bundle failed or is null, no request is made and onLoaded
                            // never fires for this load.
                            if(!asyncBundle.Loader.IsError && asyncBundle.Bundle != null)
                            {
                                Type type = _path.ResourceType.ToType();
                                AssetBundleRequest asyncRequest = asyncBundle.Bundle.LoadAssetAsync(_path.FileName, type);
                                Coroutine coroutine = _coroutineProvider.StartCoroutine(LoadAsync(asyncRequest));
                                // Stopping the coroutine when the load definition terminates keeps
                                // a stopped load from filling the clips later.
                                LifetimeDefinition loadLifetimeDef = Lifetimes.Define(definition.Lifetime);
                                loadLifetimeDef.Lifetime.AddAction(() => { _coroutineProvider.StopCoroutine(coroutine); });
                            }
                        };
                        asyncBundle.SubscribeOnLoaded(definition.Lifetime, listener);
                        // An unloaded bundle stops this load but keeps the holders; loading starts
                        // again only on the next new Retain.
                        asyncBundle.SubscribeOnUnloaded(definition.Lifetime, bundle => { StopLoad(); });
                        asyncBundle.Retain(this);
                        // Covers a bundle that was already loaded before the subscription, when
                        // the loaded signal may not fire again.
                        if(asyncBundle.Loader.IsLoaded)
                        {
                            listener(asyncBundle);
                        }
                    }
                    ,
                    () =>
                    {
                        // Runs when the load definition terminates and undoes the load, including
                        // the bundle retain made above.
                        _audioClips.Clear();
                        _loaded = false;
                        if (_clipCollection != null)
                        {
                            _clipCollection = null;
                        }
                        asyncBundle.Release(this);
                    });
            }
        }

        private IEnumerator LoadAsync(AssetBundleRequest asyncRequest)
        {
            yield return asyncRequest;
            // An asset that is neither an AudioClip nor a collection adds nothing, and _loaded
            // stays false.
            AudioClip audioClip = asyncRequest.asset as AudioClip;
            if (audioClip != null)
            {
                // A single clip is stored under its own asset name, so Get must use that name.
                _audioClips[audioClip.name] = audioClip;
                _clipCollection = null;
                _loaded = true;
                _onLoaded.Fire(this);
            }
            else
            {
                AsyncAudioCollection clipCollection = asyncRequest.asset as AsyncAudioCollection;
                if (clipCollection != null)
                {
                    foreach (AudioClip clip in clipCollection.Clips)
                    {
                        // Null entries are skipped, and for a duplicate name the later clip
                        // overwrites the earlier one.
                        if (clip != null)
                        {
                            _audioClips[clip.name] = clip;
                        }
                    }

                    _clipCollection = clipCollection;
                    _loaded = true;
                    _onLoaded.Fire(this);
                }
            }
        }
    }
}
