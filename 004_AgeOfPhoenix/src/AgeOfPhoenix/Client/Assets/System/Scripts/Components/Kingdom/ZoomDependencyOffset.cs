/*
 * Shifts a UI element from its original anchored position in proportion to the map camera's
 * normalized zoom. Awake records the starting position. OnEnable waits for the map view to load if
 * needed and then follows zoom events. Each event recomputes the position from that stored start,
 * so offsets never accumulate.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using Map.View;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.Kingdom
{
	[RequireComponent(typeof(RectTransform))]
	public class ZoomDependencyOffset : MonoBehaviour
	{
		#region Serialized Fields

		[SerializeField]
		private Vector2 _offset;

		[SerializeField]
		private bool _reverse;
		
		#endregion

		#region Private Fields
		
		private RectTransform _rectTransform;

		private Vector2 _initPisition;

		private LifetimeDefinition _lifetime;

		#endregion;

		#region Unity Methods

		/// <summary>
		/// Awake runs before OnEnable, so the start position is already stored when the first
		/// UpdateOffset runs.
		/// </summary>
		void OnEnable()
		{
			_lifetime = Lifetimes.Define(Game.Lifetime);
			MapViewManager v = Game.State.MapManager.View;
			if (v.Loaded)
			{
				SubscribeToView();
			}
			else
			{
				// Deferred until the view loads; the load subscription shares the lifetime, so
				// disabling first also cancels it.
				v.SubscribeOnLoad(_lifetime.Lifetime, SubscribeToView);
			}
		}

		private void SubscribeToView()
		{
			MapViewManager v = Game.State.MapManager.View;
			v.SubscribeOnZoom(_lifetime.Lifetime, CameraZoomHandler);
			UpdateOffset();
		}
		
		private void CameraZoomHandler(Vector3 vector3)
		{
			UpdateOffset();
		}
		
		void OnDisable()
		{
			_lifetime.Terminate();
		}

		void Awake()
		{
			_rectTransform = GetComponent<RectTransform>();
			_initPisition = _rectTransform.anchoredPosition;
		}

		void OnDestroy()
		{
		}

		#endregion;

		#region Private Methods

		/// <summary>
		/// With offset (0, 50) and normalized zoom 0.4 the element moves to start + (0, 20); with
		/// _reverse it uses 0.6, giving start + (0, 30). A null zoom leaves the position unchanged.
		/// </summary>
		private void UpdateOffset()
		{
			MapViewZoom zoom = Game.State.MapManager.View.Zoom;
			if (zoom != null)
			{
				float normalized = _reverse ? 1 - zoom.Normalized : zoom.Normalized;
				_rectTransform.anchoredPosition = _initPisition + _offset * normalized;
			}
		}
		
		#endregion
	}
}
