/*
 * Draws a monster's health bar over a map cell. SetContent looks up the monster's maximum health
 * from its kind and level, and turns the ratio into a bar width, a percent label and a colour.
 * SetPosition places the target transform at the canvas position of one world point, using the
 * same centre-origin conversion as the cell tooltips.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Utils;

namespace Map.View.GUI
{
	public class MapGUIMonsterHealthbarTooltip : RectTransformBehaviour
	{
		[SerializeField]
		[Header("Transform")]
		private RectTransform _targetTransform;

		[SerializeField]
		private RectTransform _progressbarTransform;

		[SerializeField]
		private Image _progressbarImage;

		[SerializeField]
		private Text _percentText;

		/// <summary>
		/// Bar width in canvas units at full health. SetContent scales it by the health ratio.
		/// </summary>
		[SerializeField]
		private float _totalProgressWidth = 124;

		private Vector3 _position;
		private Canvas _canvas;
		private Camera _viewCamera;

		public void SetContent(KingdomCellObjectRpc data)
		{
			MonsterDescriptor monsterDescriptor = Game.Data.GetMonsterDescriptor(data.MonsterKindId, data.ObjectLevel);
			float progress = (float)data.MonsterHealth / monsterDescriptor.Health;
			// The lower bound keeps a sliver of bar at zero health. The upper bound caps health
			// above the maximum at a full bar.
			progress = Mathf.Clamp(progress, 0.001f, 1);

			var size = _progressbarTransform.sizeDelta;
			// With a ratio of 0.5, the default 124 gives a width of 62.
			size.x = _totalProgressWidth * progress;
			_progressbarTransform.sizeDelta = size;
			_percentText.text = DataFormatEx.ToPersentString(progress);
			// Red fades out over the upper half and green fades in over the lower half. Ratio 1
			// gives (0,1,0) green, 0.5 gives (1,1,0) yellow, and 0.25 gives (1,0.5,0) orange.
			_progressbarImage.color = new Color(1 - Mathf.Clamp01(progress * 2 - 1), Mathf.Clamp01(progress * 2), 0, 1);
		}

		public virtual void SetPosition(Canvas canvas, Camera viewCamera, Vector3 position)
		{
			_canvas = canvas;
			_viewCamera = viewCamera;
			_position = position;

			_targetTransform.anchoredPosition = WorldToCanvas(_canvas, _position, _viewCamera);
		}


		public static Vector2 WorldToCanvas(Canvas canvas, Vector3 worldPosition, Camera camera)
		{
			var viewportPosition = camera.WorldToViewportPoint(worldPosition);
			var rect = canvas.GetComponent<RectTransform>();
			return new Vector2(viewportPosition.x * rect.sizeDelta.x - rect.sizeDelta.x * 0.5F,
				viewportPosition.y * rect.sizeDelta.y - rect.sizeDelta.y * 0.5F);
		}

	}
}
