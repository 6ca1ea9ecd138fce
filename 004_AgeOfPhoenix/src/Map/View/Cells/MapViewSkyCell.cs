/*
 * Places one cloud effect and one bird effect on a sky grid cell. SetContent defines a lifetime
 * under the context's lifetime and requests both prefabs. When each prefab is ready, the same
 * setup runs: instantiate under the sky transform, shift to the cell centre, restart the particle
 * system, and register the instance's release. Dispose terminates the lifetime, which releases the
 * instances and both prefab holds.
 */
using Map.Converters;
using Map.Objects;
using Map.Utils;
using UnityEngine;
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.View.Cells
{
	public class MapViewSkyCell
	{
		private LifetimeDefinition _lifetime;

		public void SetContent(MapViewContext context, MapSkyConverter converter, Point point)
		{
			_lifetime = Lifetimes.Define(context.LifeTime);

			var initPrefab = new System.Action<AsyncPrefab>(result =>
			{
				var view = result.Prefab.Instantiate<Transform>(context.TransformProvider.SkyTransform);
				var viewTransform = view.transform;

				// The point is shifted by half a cell along x and minus half along z. A width of
				// 10 and height of 6 add (5, 0, -3), and the prefab's own y is kept.
				viewTransform.localPosition = (converter.ToWorld(point) + new Vector3(converter.Width / 2f, 0f, -converter.Height / 2f))
						.SetY(viewTransform.localPosition.y);

				var particles = view.GetComponent<ParticleSystem>();
				// Stop followed by Play restarts the system's playback.
				particles.Stop();
				particles.Play();

				_lifetime.Lifetime.AddAction(() =>
				{
					// The Unity object check skips a view that was destroyed before the lifetime
					// ended.
					if (view)
					{
						result.Prefab.Release(view);
						context.TransformProvider.AddToPool(view.transform);
					}
				});
			});

			var cloud = context.PrefabProvider.GetPrefab(context.EffectsPrefabPathProvider.GetSkyCloudPrefabPath());
			cloud.OnReady(_lifetime.Lifetime, initPrefab);
			var bird  = context.PrefabProvider.GetPrefab(context.EffectsPrefabPathProvider.GetSkyBirdPrefabPath());
			bird.OnReady(_lifetime.Lifetime, initPrefab);
			
			_lifetime.Lifetime.AddAction(() =>
			{
				cloud.Release(this);
				bird.Release(this);
			});
			
			cloud.Retain(this);
			bird.Retain(this);
		}

		public void Dispose()
		{
			_lifetime.Terminate();
		}
	}
}
