/*
 * Places a tornado effect at the centre of one map cell, in the same way as the snow cell but
 * without restarting a particle system. The ready callback instantiates the prefab under the
 * tornado transform and positions it. Terminating the child lifetime through Dispose returns the
 * instance to the pool and releases the loader retain.
 */
using Map.Converters;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View.Cells
{
    public class MapViewTornadoCell
    {
        private LifetimeDefinition _lifetime;

        public void SetContent(MapViewContext context, MapTornadoConverter converter, Point point)
        {
            _lifetime = Lifetimes.Define(context.LifeTime);
            var loader = context.PrefabProvider.GetPrefab(context.EffectsPrefabPathProvider.GetTornadoPrefabPath());

            loader.OnReady(_lifetime.Lifetime, result =>
            {
                var view = result.Prefab.Instantiate<Transform>(context.TransformProvider.TornadoTransform);

                var transform = view.transform;
                transform.localPosition = (converter.ToWorld(point) + new Vector3(converter.Width * 0.5f, 0, -converter.Height * 0.5f)).SetY(transform.localPosition.y);

                _lifetime.Lifetime.AddAction(() =>
                {
                    // Unity's bool check is false for a destroyed object, so release and pooling
                    // happen only while the view still exists.
                    if (view)
                    {
                        result.Prefab.Release(view);
                        context.TransformProvider.AddToPool(view.transform);
                    }
                });
            });
            _lifetime.Lifetime.AddAction(() =>
            {
                loader.Release(this);
            });
            // The retain is keyed on this cell and undone by the Release registered above when the
            // lifetime terminates.
            loader.Retain(this);
        }

        public void Dispose()
        {
            _lifetime.Terminate();
        }
    }
}
