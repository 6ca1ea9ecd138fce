/*
 * Base class for map cell tooltips placed from two world points, a top one and a bottom one.
 * SetPosition stores the canvas, the camera and both points, converts them to canvas coordinates
 * with WorldToCanvas, and hands the results to the subclass through OnPosition. Subclasses supply
 * the content through SetContent.
 */
using Map.Objects;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;

namespace Map.View.GUI
{
	public abstract class MapGUICellTooltip : RectTransformBehaviour
	{
		private Vector2 _topPosition;
		private Vector2 _bottomPosition;
		private Canvas _canvas;
		private Camera _viewCamera;

		private Vector3 _topWorldPosition;
		private Vector3 _bottomWorldPosition;

		private int _iterations;

		public abstract void SetContent(KingdomCellObjectRpc data, CellOwnerType cellOwnerType, AllianceHallInfoCropped allianceHallInfo);

		public virtual void SetPosition(Canvas canvas, Camera viewCamera, Vector3 topPosition, Vector3 bottomPosition)
		{
			_canvas = canvas;
			_viewCamera = viewCamera;

			_topWorldPosition = topPosition;
			_bottomWorldPosition = bottomPosition;

			Calc();
			OnPosition(_topPosition, _bottomPosition);

			enabled = true;
			// Set together with enabling the component. Nothing in this class reads it.
			_iterations = 2;
		}

		private void Calc()
		{
			_topPosition = WorldToCanvas(_canvas, _topWorldPosition, _viewCamera);
			_bottomPosition = WorldToCanvas(_canvas, _bottomWorldPosition, _viewCamera);
		}

		protected abstract void OnPosition(Vector2 topPosition, Vector2 bottomPosition);

		/// <summary>
		/// Scales the camera's viewport position (0 to 1) by the canvas size and subtracts half
		/// that size, so the canvas centre becomes the origin. Width 800 and viewport x 0.75 give
		/// 600 − 400 = 200. The result fits a RectTransform anchored at the canvas centre.
		/// </summary>
		public static Vector2 WorldToCanvas(Canvas canvas, Vector3 worldPosition, Camera camera)
		{
			var viewportPosition = camera.WorldToViewportPoint(worldPosition);
			var rect = canvas.GetComponent<RectTransform>();
			return new Vector2(viewportPosition.x * rect.sizeDelta.x - rect.sizeDelta.x * 0.5F,
				viewportPosition.y * rect.sizeDelta.y - rect.sizeDelta.y * 0.5F);
		}
	}
}
