/*
 * Places a looping snow particle effect at the centre of one map cell. SetContent defines a child
 * lifetime of the context lifetime and requests the snow prefab. When the prefab is ready, it
 * instantiates the prefab under the snow transform, centres it on the cell and restarts its
 * particles. Dispose terminates the lifetime, which returns the instance to the pool and releases
 * the loader.
 */
using Map.Converters;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils;

namespace Map.View.Cells
{
    public class MapViewSnowCell
    {
        private LifetimeDefinition _lifetime;

        public void SetContent(MapViewContext context, MapSnowConverter converter, Point point)
        {
            _lifetime = Lifetimes.Define(context.LifeTime);
            var loader = context.PrefabProvider.GetPrefab(context.EffectsPrefabPathProvider.GetSnowPrefabPath());
            loader.OnReady(_lifetime.Lifetime, result =>
            {
                var transform = result.Prefab.Instantiate<Transform>(context.TransformProvider.SnowTransform);
                // ToWorld gives the cell origin; adding half the width on x and subtracting half
                // the height on z moves it to the cell centre, while y keeps the prefab's own
                // height.
                transform.localPosition = (converter.ToWorld(point) + new Vector3(converter.Width * 0.5f, 0, -converter.Height * 0.5f)).SetY(transform.localPosition.y);

                var snow = transform.GetComponent<ParticleSystem>();
                snow.Stop();
                snow.Play();
                _lifetime.Lifetime.AddAction(() =>
                {
                    if (transform)
                    {
                        result.Prefab.Release(transform);
                        context.TransformProvider.AddToPool(transform);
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
            // _lifetime is assigned only in SetContent, so Dispose must come after it.
            _lifetime.Terminate();
        }
    }
}
