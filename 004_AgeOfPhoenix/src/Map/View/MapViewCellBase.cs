/*
 * Base for map objects drawn from pooled prefabs and placed at a map point. LoadView switches
 * prefabs only when the name changes. It creates a child lifetime and a view-ready signal, and it
 * keeps the prefab retained for as long as that lifetime lives. When the prefab is ready,
 * OnViewResult instantiates it under ParentTransform, runs the OnSetView and OnSetPosition hooks,
 * and fires the signal. ReleaseView hands the instance back through the prefab. DisposeView
 * returns the transform to the pool, checking whether that release has already happened.
 */
using System;
using Map.Providers;
using Map.Utils;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View
{
    public class MapViewCellBase : IDisposable
    {
        public MapPoint Position { get; set; }

        private string _viewPrefab;
        private Transform _view;
        private string _prefabName;
        
        /// <summary>
        /// True between ReleaseView and the next DisposeView, so the instance is not released
        /// through the prefab twice.
        /// </summary>
        public bool ViewReleased { get; private set; }

        private LifetimeDefinition _lifeTime;
        /// <summary>
        /// Null until the first LoadView with a non-null name.
        /// </summary>
        public Lifetime Lifetime { get { return _lifeTime == null ? null : _lifeTime.Lifetime; } }
        private Signal<Transform> _onViewReady;

        protected MapViewContext ViewContext { get; set; }

        /// <summary>
        /// OnDispose runs first, so subclasses can still reach View and ViewContext.
        /// </summary>
        public void Dispose()
        {
            OnDispose();
            DisposeView();
            ViewReleased = false;
            ViewContext = null;
        }

        /// <summary>
        /// If no view exists and no load has started, the handler is never called.
        /// </summary>
        public void SubscribeOnViewReady(Lifetime lifetime, Action<Transform> handler)
        {
            if (_view != null)
            {
                handler(_view);
            }
            else if (_onViewReady != null)
            {
                _onViewReady.Subscribe(lifetime, handler);
            }
        }

        public virtual void ReleaseView()
        {
            ViewReleased = true;
            if (_lifeTime != null)
            {
                _lifeTime.Terminate();
            }
            if (_view != null)
            {
                ViewContext.PrefabProvider.GetPrefab(_viewPrefab).Prefab.Release(_view);
            }
        }

        /// <summary>
        /// Returns true whenever the name changes, including to null, which drops the current view;
        /// returns false for the same name, leaving the view as it is.
        /// </summary>
        protected bool LoadView(string prefabName)
        {
            if (prefabName != _prefabName)
            {
                DisposeView();
                _prefabName = prefabName;

                if (prefabName != null)
                {
                    _lifeTime = Lifetimes.Define(ViewContext.LifeTime);
                    _onViewReady = new Signal<Transform>(_lifeTime.Lifetime);

                    var prefab = ViewContext.PrefabProvider.GetPrefab(_prefabName);
                    // The prefab is marked not to be unloaded, and the retain and release below
                    // track which users need it.
                    prefab.DoNotUnload = true;
                    
                    // An already loaded prefab is instantiated synchronously, so OnSetView can run
                    // before LoadView returns.
                    if (prefab.IsReady)
                    {
                        OnViewResult(prefab);
                    }
                    else
                    {
                        prefab.SubscribeOnLoaded(_lifeTime.Lifetime, OnViewResult);
                    }
                    
                    prefab.Retain(this);
                    // Releases this owner's hold when the lifetime ends, whether through
                    // DisposeView, ReleaseView or the parent context lifetime.
                    _lifeTime.Lifetime.AddAction(() =>
                    {
                        prefab.Release(this);
                    });
                }
                return true;
            }
            return false;
        }

        private void DisposeView()
        {
            if (_lifeTime != null)
            {
                _lifeTime.Terminate();
            }
            if (_view != null)
            {
                // Looked up by _viewPrefab, the name the instance actually came from, because
                // LoadView calls this before replacing _prefabName.
                var prefab = ViewContext.PrefabProvider.GetPrefab(_viewPrefab);
                if (ViewReleased)
                {
                    if (!prefab.Prefab.IsInstantiated(_view.gameObject))
                    {
                        ViewContext.TransformProvider.AddToPool(_view);
                    }
                }
                else
                {
                    prefab.Prefab.Release(_view.gameObject);
                    ViewContext.TransformProvider.AddToPool(_view);
                }
            }
            // Clearing _prefabName lets a later LoadView with the same name load again.
            _view = null;
            _viewPrefab = null;
            _prefabName = null;
            ViewReleased = false;
        }

        private void OnViewResult(AsyncPrefab result)
        {
            if (result.IsReady)
            {
                // Instantiated under the subclass's chosen parent.
                var transform = result.Prefab.Instantiate<Transform>(ParentTransform);
                _view = transform;
                _viewPrefab = _prefabName;
                
                // Order matters: subclasses set up components in OnSetView before positioning, and
                // subscribers see a fully placed view.
                OnSetView();

                // The prefab asset's own local transform is passed to OnSetPosition for subclasses
                // to use.
                var oldTransform = result.Prefab.Prefab.transform;
                OnSetPosition(oldTransform.localPosition, oldTransform.localRotation, oldTransform.localScale);
                _onViewReady.Fire(transform);
            }
        }

        protected virtual Transform ParentTransform { get { return ViewContext.TransformProvider.CellTransform; } }
        public virtual Transform View { get { return _view; } }

        protected virtual void OnDispose()
        {
        }

        protected virtual void OnSetView()
        {
        }

        protected virtual void OnSetPosition(Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
        {
            // Moves the instance to the cell's world position, with its height taken through YFrom
            // from the instance's current local position.
            _view.localPosition = ((Vector3)ViewContext.Converter.MapToWorld(Position)).YFrom(_view.localPosition);
        }

        /// <summary>
        /// Editor-only: prefixes the object name with the position and strips "(Clone)", replacing
        /// any earlier prefix.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        private void SetName()
        {
            const string sep = " :: ";
            var index = _view.gameObject.name.IndexOf(sep);
            if (index == -1)
            {
                _view.gameObject.name = Position + sep + _view.gameObject.name;
            }
            else
            {
                _view.gameObject.name = Position + sep + _view.gameObject.name.Substring(index + sep.Length);
            }
            _view.gameObject.name = _view.gameObject.name.Replace("(Clone)", string.Empty);
        }
    }
}
