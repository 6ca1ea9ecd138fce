/*
 * Component that displays an AsyncPrefab as a child object: while enabled it retains the prefab,
 * instantiates a copy under its own transform once loaded, and destroys that copy when disabled,
 * unloaded or switched to another prefab. Two lifetime definitions, both rooted in EternalLifetime
 * and ended only by this code, hold the OnLoaded and OnUnload subscriptions. With _doNotUnload
 * set, disabling keeps both the copy and the reference; destruction during application quit skips
 * release.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace UnityEngine
{
    [ExecuteInEditMode]
    public class AsyncPrefabInstance : MonoBehaviour
    {
        [SerializeField] private bool _doNotUnload;
        private AsyncPrefab _prefab;
        private bool _enabled;
        private bool _isApplicationQuited = false;
        /// <summary>
        /// Scopes the OnLoaded subscription for the current pending load; ended when the prefab is
        /// released, replaced or a new wait starts.
        /// </summary>
        private LifetimeDefinition _loadDefinition;
        /// <summary>
        /// Scopes the OnUnload subscription; lives as long as the current prefab is assigned.
        /// </summary>
        private LifetimeDefinition _unloadDefinition;
        private PrefabInstance _instances;

        public override string ToString()
        {
            return string.Format("AsyncPrefabInstance(prefab:{0}, enabled:{1}, doNotUnload:{2})",
                (_prefab != null ? _prefab.Name : "null"), _enabled, _doNotUnload);
        }

        public AsyncPrefab Prefab
        {
            get { return _prefab; }
            set { SetPrefab(value); }
        }

        
        private void Awake()
        {
            _isApplicationQuited = false;
        }

        private void OnEnable()
        {
            _enabled = true;
            Retain();
        }

        private void OnDisable()
        {
            _enabled = false;
            // With _doNotUnload set, disabling keeps the copy and the prefab reference.
            if (!_doNotUnload)
            {
                Release();
            }
        }

        private void OnDestroy()
        {
            if (!_isApplicationQuited)
            {
                SetPrefab(null);
            }
        }

        private void Release()
        {
            if (_prefab != null)
            {
                TerminateLoadDefinition();
                SetPrefabInstance(null);
                _prefab.Release(this);
            }
        }

        private void Retain()
        {
            // When disabled, assigning a prefab only subscribes to its unload and defers the
            // retain to OnEnable.
            if (_enabled && _prefab != null)
            {
                _prefab.Retain(this);
                if (_prefab.IsReady)
                {
                    SetPrefabInstance(_prefab.Prefab.Instantiate(transform));
                }
                else
                {
                    // Any earlier wait is ended first, so only one OnLoaded subscription exists at
                    // a time.
                    TerminateLoadDefinition();
                    _prefab.SubscribeOnLoaded(DefineLoadDefiniton(), OnLoadedHandler);
                }
            }
        }

        private void SetPrefab(AsyncPrefab prefab)
        {
            if (!ReferenceEquals(_prefab, prefab))
            {
                // The old prefab's subscriptions end and its copy is destroyed before its
                // reference is released.
                if (_prefab != null)
                {
                    TerminateLoadDefinition();
                    TerminateUnloadDefinition();
                    Release();
                    _prefab = null;
                }

                _prefab = prefab;

                if (prefab != null)
                {
                    prefab.SubscribeOnUnload(DefineUnloadDefinition(), OnUnloadHandler);
                    Retain();
                }
            }
        }

        private void OnLoadedHandler(AsyncPrefab asyncPrefab)
        {
            if (asyncPrefab.IsReady)
            {
                SetPrefabInstance(asyncPrefab.Prefab.Instantiate(transform));
            }
        }

        private void OnUnloadHandler(AsyncPrefab asyncPrefab)
        {
            SetPrefabInstance(null);
        }

        /// <summary>
        /// Assigning a different instance destroys the previous copy; passing null just destroys
        /// it.
        /// </summary>
        private void SetPrefabInstance(PrefabInstance instances)
        {
            if (!ReferenceEquals(_instances, instances))
            {
                if (_instances != null)
                {
                    _instances.Release();
                }
                _instances = instances;
            }
        }
        
        private void OnApplicationQuit()
        {
            _isApplicationQuited = true;
        }

        /// <summary>
        /// Reuses the live definition or creates a new one, so repeated calls share one lifetime.
        /// </summary>
        private Lifetime DefineLoadDefiniton()
        {
            return _loadDefinition != null 
                ? _loadDefinition.Lifetime
                : (_loadDefinition = Lifetimes.Define(EternalLifetime.Instance)).Lifetime;
        }

        private void TerminateLoadDefinition()
        {
            if (_loadDefinition != null) 
            {
                LifetimeDefinition loadDefinition = _loadDefinition;
                _loadDefinition = null;
                loadDefinition.Terminate();
            }
        }

        private Lifetime DefineUnloadDefinition()
        {
            return _unloadDefinition != null 
                ? _unloadDefinition.Lifetime
                : (_unloadDefinition = Lifetimes.Define(EternalLifetime.Instance)).Lifetime;
        }

        private void TerminateUnloadDefinition()
        {
            if (_unloadDefinition != null) 
            {
                LifetimeDefinition unloadDefinition = _unloadDefinition;
                _unloadDefinition = null;
                unloadDefinition.Terminate();
            }
        }
    }
}
