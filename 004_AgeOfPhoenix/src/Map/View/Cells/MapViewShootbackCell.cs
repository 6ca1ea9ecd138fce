/*
 * Plays a shootback particle effect at one map cell for marches heading to it. Add records a march
 * unless the cell has no city owner or the march belongs to that owner, and it starts a per-frame
 * coroutine on the first entry. Each frame, the coroutine checks every march that still lacks an
 * effect. Once a march's finish time is at most five seconds away, it spawns a particle system at
 * the cell, turned along the march's direction. Remove and Dispose stop and release the effects,
 * and the coroutine stops once no marches remain.
 */
using System.Collections;
using MelteLio.StrategyX.Client.Api.Utils;
using Map.Converters;
using Map.Objects;
using Map.Utils;
using UnityEngine;
using Utils;
using static Utils.ResourceManager;
using System.Collections.Generic;
using Coroutine = UnityEngine.Coroutine;
using System.Linq;

namespace Map.View.Cells
{
	public class MapViewShootbackCell
	{
		private const float ANIMATION_TIME_SECONDS = 5f;

		/// <summary>
		/// A static counter shared by all instances. Each constructor takes the next value as its
		/// InstanceId, starting from 0.
		/// </summary>
		private static int _instances;

		private ResourceResult _factory;
		private MapViewContext _viewContext;
		private MapViewCell _cell;
		private Coroutine _coroutine;

		private readonly Dictionary<MelteLio.StrategyX.Common.Api.MarchId, ParticleSystem> _marches = new Dictionary<MelteLio.StrategyX.Common.Api.MarchId, ParticleSystem>();
		private readonly int _instanceId;

		public MapViewShootbackCell()
		{
			_instanceId = _instances++;
		}

		public bool IsEmpty
		{
			get
			{
				return _marches.Count == 0;
			}
		}

		public int InstanceId
		{
			get
			{
				return _instanceId;
			}
		}

		public IEnumerable<MelteLio.StrategyX.Common.Api.MarchId> Marches
		{
			get
			{
				// Returns a copy of the keys, so callers can call Remove while iterating over it.
				return _marches.Keys.ToArray();
			}
		}

		/// <summary>
		/// Must run before Add, because Add and the coroutine read _cell, _viewContext and
		/// _factory.
		/// </summary>
		public void InitializeContent(ResourceResult factory, MapViewContext viewContext, MapViewCell cell)
		{
			_viewContext = viewContext;
			_cell = cell;
			_factory = factory;
		}

		public void Dispose()
		{
			if (_coroutine != null)
			{
				_viewContext.Context.GameProvider.CoroutineProvider.StopCoroutine(_coroutine);
				_coroutine = null;
			}

			foreach (var marchContainer in _marches)
			{
				if (marchContainer.Value != null)
				{
					marchContainer.Value.Stop(true);
					_factory.Release(marchContainer.Value);
				}
			}

			_marches.Clear();
		}

		public void Add(MelteLio.StrategyX.Common.Api.MarchId marchId)
		{
			if (_cell.Data.CityOwnerId == null || _cell.Data.CityOwnerId.Id == marchId.UserId.Id)
				return;
			if (!_marches.ContainsKey(marchId))
			{
				// A null value marks a march that is tracked but has no effect yet. The coroutine
				// fills it in later.
				_marches.Add(marchId, null);
				if (_coroutine == null)
					_coroutine = _viewContext.Context.GameProvider.CoroutineProvider.StartCoroutine(Do());
			}
		}

		private IEnumerator Do()
		{
			while (true)
			{
				yield return null;
				var now = _viewContext.Context.GameProvider.TimeSource.Now;

				// New effects are collected in a side list and written back after the loop,
				// because changing the dictionary while enumerating it can invalidate the
				// enumerator.
				var checkList = ListPool<KeyValuePair<MelteLio.StrategyX.Common.Api.MarchId, ParticleSystem>>.Pop();
				foreach (var pair in _marches)
				{
					if (pair.Value != null)
						continue;

					var marchId = pair.Key;
					var viewMarch = _viewContext.Get<Controllers.MapViewMarchController>().Get(marchId);
					
					if (viewMarch != null)
					{
						// diff is the time left before the march finishes. A finish 3 s away gives
						// 3 ≤ 5, so the effect starts; a finish already passed gives a negative
						// value and also starts it.
						var diff = new MelteLio.StrategyX.Common.ResourceSystem.LocalTicks(viewMarch.March.TimerInfo.FinishTime - now.Ticks);
						if (diff.TotalSeconds <= ANIMATION_TIME_SECONDS)
						{
							var instance = _factory.Instantiate<ParticleSystem>(_viewContext.TransformProvider.ShootBackTransform);
							instance.transform.localPosition = _viewContext.Converter.MapToWorld(_cell.Position);
							checkList.Add(new KeyValuePair<MelteLio.StrategyX.Common.Api.MarchId, ParticleSystem>(marchId, instance));

							var from = _viewContext.Converter.MapToWorld((MapPoint)viewMarch.March.From).ToVector3();
							var to = _viewContext.Converter.MapToWorld((MapPoint)viewMarch.March.To).ToVector3();
							var angle = Mathf.Atan2(to.z - from.z, to.x - from.x);
							// The x/z angle is negated because Unity's y rotation turns the other
							// way, and then it is offset by 135°. A march heading along +x gives
							// angle 0 and yaw 135°; one heading along +z gives yaw 45°.
							var rotate = Mathf.Rad2Deg * -angle + 90 + 45;
							var rotation = Quaternion.identity;
							rotation.eulerAngles = new Vector3(0, rotate, 0);
							instance.transform.localRotation = rotation;
							instance.Play(true);
						}
					}
				}

				foreach (var watch in checkList)
				{
					_marches[watch.Key] = watch.Value;
				}

				ListPool.Push(checkList);
			}
		}

		public void Remove(MelteLio.StrategyX.Common.Api.MarchId march)
		{
			ParticleSystem particleSystem;
			if (_marches.TryGetValue(march, out particleSystem))
			{
				if (particleSystem != null)
				{
					particleSystem.Stop(true);
					_factory.Release(particleSystem);
				}

				if (_marches.Remove(march))
				{
					// The coroutine stops only when the last march leaves. Add starts it again on
					// the next entry.
					if (_marches.Count == 0 && _coroutine != null)
					{
						_viewContext.Context.GameProvider.CoroutineProvider.StopCoroutine(_coroutine);
						_coroutine = null;
					}
				}
			}
		}

		/// <summary>
		/// Calls are dropped unless UNITY_EDITOR is defined. It appends a -POOL suffix to the
		/// object's name, and only once.
		/// </summary>
		[System.Diagnostics.Conditional("UNITY_EDITOR")]
		private void DebugToPull(GameObject gameObject)
		{
			if (!gameObject.name.EndsWith("-POOL"))
				gameObject.name += "-POOL";
		}

		[System.Diagnostics.Conditional("UNITY_EDITOR")]
		private void DebugFromPull(GameObject gameObject)
		{
			if (gameObject.name.EndsWith("-POOL"))
				gameObject.name = gameObject.name.Remove(gameObject.name.Length - "-POOL".Length, "-POOL".Length);
		}
	}
}
