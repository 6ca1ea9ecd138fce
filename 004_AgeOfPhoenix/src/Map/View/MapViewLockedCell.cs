/*
 * Shows a lock marker by loading one fixed prefab path at the given map point.
 */
using Map.Converters;
using Map.Objects;
using Map.Utils;
using UnityEngine;

namespace Map.View
{
	public class MapViewLockedCell : MapViewCellBase
	{
		public MapViewLockedCell SetContent(MapViewContext context, MapPoint point)
		{
			ViewContext = context;
			Position = point;

			LoadView("Prefabs/LockCell");

			return this;
		}
	}
}
