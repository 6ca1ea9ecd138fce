/*
 * Loads a given prefab at a map point under the elements transform and keeps the satellite id it
 * was given in a public field.
 */
using Map.View.Components;
using Map.Objects;
using Map.Utils;
using UnityEngine;

namespace Map.View.Cells
{
	public class MapViewSatelliteEventCell : MapViewCellBase
	{
		public int SatelliteId;

		public void Load(MapViewContext context, Point position, string prefab, int satelliteId)
		{
			SatelliteId = satelliteId;
			ViewContext = context;
			Position = position;
			LoadView(prefab);
		}

		protected override Transform ParentTransform
		{
			get
			{
				return ViewContext.TransformProvider.ElementsTransform;
			}
		}
	}
}
