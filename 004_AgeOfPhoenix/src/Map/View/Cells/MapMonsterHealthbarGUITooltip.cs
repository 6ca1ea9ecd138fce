/*
 * Draws a monster health bar on the map GUI canvas for one map cell. Nothing happens until the
 * cell's view is ready and carries a MapViewMonsterAnimationComponent. Then the health bar prefab
 * is loaded asynchronously, instantiated under the canvas and positioned at the component's health
 * bar transform. It is moved again after each post-update of that component. Every subscription is
 * bound to a lifetime derived from the context lifetime, so terminating it stops all callbacks.
 * ReleaseView hands the instance back through the prefab, and Dispose later returns the transform
 * to the GUI pool according to whether that release happened.
 */
using System;
using MelteLio.StrategyX.Common;
using Map.Providers;
using Map.View.Components;
using Map.View.GUI;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View.Cells
{
    public class MapMonsterHealthbarGUITooltip : IDisposable
    {
        /// <summary>
        /// Child of the context lifetime; it owns the view-ready, load and post-update
        /// subscriptions.
        /// </summary>
        private LifetimeDefinition _lifetime;
        private MapGUIMonsterHealthbarTooltip _view;
        /// <summary>
        /// Set by ReleaseView so that Dispose does not release the instance through the prefab a
        /// second time.
        /// </summary>
        private bool _released;
        private global::Utils.ResourceManager.ResourceResult _prefab;
        private MapTransformProvider _transformProvider;

        private Map.Objects.MapCell _data;
        private MapViewContext _context;

        public void SetContent(MapViewCell cell, MapViewContext context, Map.Objects.MapCell data)
        {
            _data = data;
            _context = context;

            // A fresh lifetime per SetContent, so callbacks from a previous content are not mixed
            // in once that one has been terminated.
            _lifetime = Lifetimes.Define(context.LifeTime);
            _released = false;
            _transformProvider = context.TransformProvider;

            // Runs at once if the cell view already exists, otherwise when it is instantiated.
            cell.SubscribeOnViewReady(_lifetime.Lifetime, cellTransform =>
            {
                var viewMonsterAnimationComponent = cellTransform.GetComponent<MapViewMonsterAnimationComponent>();
                if (viewMonsterAnimationComponent != null)
                {
                    var path = context.PrefabPathProvider.GetMonsterHealthbarPath();
                    if (path != null)
                    {
                        // The anchor transform is captured before the async load so the callbacks
                        // can keep reading its live position.
                        var healthBarTransform =  viewMonsterAnimationComponent.HealthBarTransform;
                        _prefab = context.Resources.GetPrefab(path);
                        _prefab.LoadAsync(_lifetime.Lifetime, result =>
                        {
                            // A failed or unfinished load leaves _view null, and Dispose then
                            // skips the pooling branch.
                            if (result.IsCompleted && !result.IsError)
                            {
                                _view = result.Instantiate<MapGUIMonsterHealthbarTooltip>();
                                _view.SetContent(data.Data);
                                _view.transform.SetParent(context.View.Canvas.transform, false);
                                // The anchor's world position, passed through SetY(0.9f), is
                                // mapped onto the canvas through the view camera.
                                _view.SetPosition(context.View.Canvas, context.View.Camera,
                                    healthBarTransform.position.SetY(0.9f));
                                // Follows the animated monster: the bar is repositioned after each
                                // update of the animation component.
                                viewMonsterAnimationComponent.SubscribeOnPostUpdate(_lifetime.Lifetime, () =>
                                {
                                    if (_view != null)
                                    {
                                        _view.SetPosition(context.View.Canvas, context.View.Camera,
                                            healthBarTransform.position.SetY(0.9f));
                                    }
                                });
                            }
                        });
                    }
                }
            });
        }

        public void Dispose()
        {
            // Terminating first stops the post-update callback before the view is pooled or
            // cleared.
            _lifetime.Terminate();
            if (_view != null && _prefab != null)
            {
                if (_released)
                {
                    // After ReleaseView, the transform is pooled only if the prefab no longer
                    // reports it as an instance.
                    if (!_prefab.IsInstantiated(_view.gameObject))
                    {
                        _transformProvider.AddToGuiPool(_view.transform);
                    }
                }
                else
                {
                    // Not released yet: release the instance through the prefab, then pool its
                    // transform for reuse.
                    _prefab.Release(_view.gameObject);
                    _transformProvider.AddToGuiPool(_view.transform);
                }
                _view = null;
            }

            _transformProvider = null;
            _prefab = null;
        }

        public void ReleaseView()
        {
            // Marks the view as released so a later Dispose skips the prefab release, but keeps
            // _view so Dispose can still pool it.
            _released = true;
            _lifetime.Terminate();
            if (_view != null && _prefab != null)
            {
                _prefab.Release(_view);
            }
        }
        

        /// <summary>
        /// Editor-only: calls are compiled out in player builds.
        /// </summary>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        private void SetName(Point dataPoint)
        {
            _view.gameObject.name = "MonsterHealthBar " + (Map.Utils.MapPoint)dataPoint;
        }
    }
}
