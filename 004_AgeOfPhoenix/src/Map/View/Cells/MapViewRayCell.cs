/*
 * Scatters a random number of ray effects over one point of a detailed map grid. Every instance
 * shares one static pool of empty "Ray" container objects. The pool is created on first use and
 * purged when the lifetime of the context that created it ends. Each SetContent defines a child
 * lifetime and requests the ray prefab asynchronously. When the prefab is ready, a pooled
 * container is filled with ray instances. Dispose terminates that lifetime, which returns the rays
 * and the container and releases the prefab hold.
 */
using Map.Converters;
using Map.Objects;
using UnityEngine;
using UnityEngine.Rendering;
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.View.Cells
{
	public class MapViewRayCell
	{
		private static PoolFactory<GameObject> Factory;
		private LifetimeDefinition _lifetime;

		public void SetContent(MapViewContext context, MapRayConverter converter, Point point)
		{
			if(Factory == null)
			{
				Factory = new PoolFactory<GameObject>(factory : () =>
				{
					return new GameObject("Ray");
				}, purge : g =>
				{
					GameObject.Destroy(g);
				});

				context.LifeTime.AddAction(() =>
				{
					Factory.Purge();
					Factory = null;
				});
			}

			_lifetime = Lifetimes.Define(context.LifeTime);

			var prefab = context.PrefabProvider.GetPrefab(context.EffectsPrefabPathProvider.GetRayPrefabPath());
			prefab.OnReady(_lifetime.Lifetime, (result) =>
			{
				var container = Factory.Pop();
				container.transform.SetParent(context.TransformProvider.RayTransform);
				container.transform.localPosition = converter.ToWorldFromDetalizedPoint(point);

				var count = context.Context.GameProvider.RayCountPerUnit;
				// The integer Random.Range excludes its upper bound. A RayCountPerUnit of 4 gives
				// 1 to 3 rays, and a value of 1 gives exactly 1.
				count = UnityEngine.Random.Range(1, count);

				// Without a view camera no rays are made, and the container taken from the pool is
				// returned to it.
				if(context.View && context.View.Camera)
				{
					var rays = ListPool<RayCameraDepend>.Pop();
					for (var i = 0; i < count; i++)
					{
						var instance = result.Prefab.Instantiate<RayCameraDepend>(container.transform);
						rays.Add(instance);
						instance.camera = context.View.Camera;
						// Each ray lands at a random spot inside the converter's view rectangle,
						// with x in 0..ViewWidth and z in -ViewHeight..0. The prefab's own height
						// is kept.
						instance.transform.localPosition =
							new Vector3(converter.ViewWidth * UnityEngine.Random.value, 0f, -converter.ViewHeight * UnityEngine.Random.value)
							.SetY(instance.transform.localPosition.y);
					}
					_lifetime.Lifetime.AddAction(() =>
					{
						Factory.Push(container);
						context.TransformProvider.AddToPool(container);
		
						foreach(var ray in rays)
						{
							result.Prefab.Release(ray);
							context.TransformProvider.AddToPool(ray.transform);
						}
						ListPool.Push(rays);
					});
				}
				else
				{
					Factory.Push(container);
				}
			});
			// This release action and the Retain below form a pair, so the hold on the ray prefab
			// lasts exactly as long as this cell's lifetime.
			_lifetime.Lifetime.AddAction(() =>
			{
				prefab.Release(this);
			});
			prefab.Retain(this);
		}

		public void Dispose()
		{
			_lifetime.Terminate();
		}
	}
}
