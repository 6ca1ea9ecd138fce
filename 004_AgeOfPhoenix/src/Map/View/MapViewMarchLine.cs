/*
 * Draws only the part of a march line that falls inside the camera view plus a margin. SetContent
 * converts the march endpoints to world space, picks a line prefab from owner type, kind and move
 * type, and loads it within a lifetime under the context's. Once loaded, the handler records the
 * viewport expanded by 3 and redraws whenever camera moves change that rectangle. Ending the
 * lifetime clears all arrows. UpdateLine clips the path to the viewport and grows or shrinks a
 * stack of pooled arrows to fit.
 */
using System;
using Map.Objects;
using Map.Providers;
using Map.Utils;
using UnityEngine;
using Utils;
using static Utils.ResourceManager;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using System.Collections.Generic;

namespace Map.View
{
	/// <summary>
	/// Отображает линию стрелок. Используется для линии перемещения марша.
	/// </summary>
	public class MapViewMarchLine : IDisposable
	{
		private const double Speed = 1;
		/// <summary>
		/// The base spacing between arrows in world units. A path of 1.0 gives (int)(1.0 / 0.325) =
		/// 3 steps.
		/// </summary>
		private const double Size = 0.325;

		private LifetimeDefinition _lifetimeDefinition;
		private MapViewContext _viewContext;
		private Vector3 _from;
		private Vector3 _to;
		/// <summary>
		/// The arrows currently placed. They are reused across redraws: only their number changes,
		/// and every position is reassigned on each redraw.
		/// </summary>
		private readonly Stack<Transform> _arrows = new Stack<Transform>();
		private MapViewport _worldViewport;
		private ResourceResult _prefab;

		public MapViewMarchLine SetContent(MapViewContext viewContext, MelteLio.StrategyX.Common.Api.MarchVisualData march, MarchProgressProvider progressProvider)
		{
			_viewContext = viewContext;
			var path = viewContext.Converter.MapToWorldPath(march.From, march.To, true);
			_from = path.From;
			_to = path.To;
			_lifetimeDefinition = Lifetimes.Define(viewContext.LifeTime);

			var ownerType = viewContext.Context.MarchData.GetOwnerType(march);
			var moveType = viewContext.Context.MarchData.GetMoveType(viewContext.ViewKingdomManager.KingdomId, march);
			var prefab = viewContext.PrefabPathProvider.GetMarchLinePrefabPath(ownerType, ((MelteLio.StrategyX.Common.Api.MarchKind)march.MarchKind), moveType);

			_prefab = _viewContext.Resources.GetPrefab(prefab);
			_prefab.LoadAsync(_lifetimeDefinition.Lifetime, PrefabLoadedHandler);
			return this;
		}

		private void PrefabLoadedHandler(ResourceResult obj)
		{
			// The viewport is compared in map coordinates, so camera moves that stay within the
			// same map rectangle cause no redraw.
			_worldViewport = _viewContext.Converter.WorldToMap(_viewContext.View.WorldViewport).Expand(3);

			_viewContext.SubscribeOnMove(_lifetimeDefinition.Lifetime, (vector3) =>
			{
				var newWorldViewport = _viewContext.Converter.WorldToMap(_viewContext.View.WorldViewport).Expand(3);
				if (!newWorldViewport.Equals(_worldViewport))
				{
					_worldViewport = newWorldViewport;
					UpdateLine();
				}
			});

			UpdateLine();
			// Ending the lifetime returns every arrow still on the stack to the pool.
			_lifetimeDefinition.Lifetime.AddAction(ClearArrows);
		}

		public void Dispose()
		{
			_lifetimeDefinition.Terminate();
		}

		protected Transform ParentTransform
		{
			get
			{
				return _viewContext.TransformProvider.MarchLineTransform;
			}
		}

		private void ClearArrows()
		{
			var pool = _viewContext.TransformProvider;
			while (_arrows.Count != 0)
			{
				var transform = _arrows.Pop();
				_prefab.Release(transform);
				pool.AddToPool(transform);
			}
		}

		private void UpdateLine()
		{
			var newViewport = _viewContext.Converter.MapToWorld(_worldViewport);
			// The height is raised by 2 before clipping, which gives the line extra room beyond
			// the visible area.
			newViewport.Height = newViewport.Height + 2;

			var from = _from.ToVector2FromXZ();
			var to = _to.ToVector2FromXZ();
			MapWorldLine resultLine;
			// The y value (world z) is negated for the viewport intersection test. The clipped
			// points are negated back below.
			var fromToLine = new MapWorldLine { From = from.SetY(-from.y), To = to.SetY(-to.y) };

			if (MapWorldViewport.Intersect(newViewport, fromToLine, out resultLine))
			{
				var pool = _viewContext.TransformProvider;

				var distance = Vector2.Distance(to, from);
				// A stepCount of 0 means the path is shorter than one arrow spacing, and no arrow is
				// drawn.
				var stepCount = (int)(distance / Size);

				if (stepCount > 0)
				{
					// With stepCount of 1 the branch below places a single arrow at the midpoint.
					if (stepCount > 1)
					{
						var angel = Mathf.Atan2(to.y - from.y, to.x - from.x);
						// step is the real spacing, distance / stepCount, which is slightly more
						// than Size. A distance of 1.0 gives 3 steps of 0.333.
						var step = Vector2.Distance(from, Vector2.Lerp(from, to, 1f / stepCount));

						var vec3Start = resultLine.From.ToVector3ToXZ();
						vec3Start.z = -vec3Start.z;
						var vec3End = resultLine.To.ToVector3ToXZ();
						vec3End.z = -vec3End.z;
						var distanceStart = Vector2.Distance(vec3Start.ToVector2FromXZ(), from);
						// Arrow slots are counted from the path start. The clipped start rounds
						// down and the clipped end rounds up, so arrows stay on the same grid on
						// every redraw. With clipped distances 0.5 and 2.1 and a step of 0.333,
						// this gives slots 1 to 7, which is six arrows.
						var startStep = (int)(distanceStart / step);

						var startPos = Math2.Polar(startStep * step, angel);

						var distanceEnd = Vector2.Distance(vec3End.ToVector2FromXZ(), from);
						var endStep = Mathf.CeilToInt(distanceEnd / step);
						var endPos = Math2.Polar(endStep * step, angel);
						var length = Math.Abs(endStep - startStep);

						var start = from + startPos;
						var end = from + endPos;
						var newCount = length;

						var angle = Mathf.Atan2(fromToLine.To.y - fromToLine.From.y, fromToLine.To.x - fromToLine.From.x);
						// Uses the same negated-y line as the clipping, turned by −90°.
						var rotateAngle = angle * Mathf.Rad2Deg - 90f;

						// Extra arrows are popped and returned to the pool and missing ones are
						// instantiated, so the stack holds exactly newCount arrows.
						while (_arrows.Count != 0 && newCount < _arrows.Count)
						{
							var transform = _arrows.Pop();
							_prefab.Release(transform);
							pool.AddToPool(transform);
						}

						while (newCount > _arrows.Count)
						{
							_arrows.Push(_prefab.Instantiate<Transform>(ParentTransform));
						}

						var index = 0;
						foreach (var arrow in _arrows)
						{
							// Arrows are spread evenly from start toward end. index runs from 0 to
							// newCount-1, so the last arrow sits one step before end.
							arrow.localPosition = Vector3.Lerp(start.ToVector3ToXZ(), end.ToVector3ToXZ(), (float)index / newCount);
							arrow.localRotation = Quaternion.Euler(0, rotateAngle, 0);
							index++;
						}
					}
					else
					{
						while (1 < _arrows.Count)
						{
							var transform = _arrows.Pop();
							_prefab.Release(transform);
							pool.AddToPool(transform);
						}

						while (1 > _arrows.Count)
						{
							_arrows.Push(_prefab.Instantiate<Transform>(ParentTransform));
						}

						foreach (var v in _arrows)
						{
							// The single arrow sits halfway between the unclipped endpoints.
							v.localPosition = Vector2.Lerp(from, to, 0.5f).ToVector3ToXZ();
						}
					}
				}
				else
				{
					ClearArrows();
				}

			}
			else
			{
				// No part of the line is in view, so every arrow goes back to the pool.
				ClearArrows();
			}
		}
	}
}
