/*
 * Places a looping wind particle effect at the centre of one map cell. Like the snow cell, it
 * loads the prefab under a child lifetime of the context. On ready it instantiates the prefab
 * under the wind transform, centres it and restarts its particles. Dispose terminates the
 * lifetime, which pools the instance and releases the loader.
 */
using Map.Converters;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View.Cells
{
    public class MapViewWindCell
    {
        private LifetimeDefinition _lifetime;

        public void SetContent(MapViewContext context, MapWindConverter converter, Point point)
        {
            _lifetime = Lifetimes.Define(context.LifeTime);
            var loader = context.PrefabProvider.GetPrefab(context.EffectsPrefabPathProvider.GetWindPrefabPath());

            loader.OnReady(_lifetime.Lifetime, result =>
            {
                var view = result.Prefab.Instantiate<Transform>(context.TransformProvider.WindTransform);

                var transform = view.transform;
                // For example, Width 10 and Height 10 add (5, 0, -5) to the cell origin from
                // ToWorld; y stays at the prefab's local height.
                transform.localPosition = (converter.ToWorld(point) + new Vector3(converter.Width * 0.5f, 0, -converter.Height * 0.5f)).SetY(transform.localPosition.y);

                var wind = transform.GetComponent<ParticleSystem>();
                // Stop followed by Play restarts the particle system from its beginning.
                wind.Stop();
                wind.Play();
                _lifetime.Lifetime.AddAction(() =>
                {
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
            loader.Retain(this);
        }

        public void Dispose()
        {
            _lifetime.Terminate();
        }
    }
}
