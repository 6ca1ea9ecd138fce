/*
 * Read-only view of the map prefab's zoom range and current zoom value, plus that value normalized
 * into the 0 to 1 range.
 */
using UnityEngine;

namespace Map.View
{
	public class MapViewZoom
	{
		private readonly MapViewPrefab _target;

		public MapViewZoom(MapViewPrefab target)
		{
			_target = target;
		}

		public float Min
		{
			get { return _target.MinZoom; }
		}

		public float Max
		{
			get { return _target.MaxZoom; }
		}

		public float Current
		{
			get { return _target.Zoom; }
		}

		/// <summary>
		/// With Min 10 and Max 30, a Current of 15 gives 0.25. Values outside the range clamp to 0
		/// or 1.
		/// </summary>
		public float Normalized
		{
			get { return Mathf.Clamp01((Current - Min) / (Max - Min)); }
		}
	}
}
