/*
 * Shows a shield marker on a map cell, using a prefab chosen by cell object type and alliance hall
 * bonus kind. Its position is the cell's world point plus the incoming local offset; the rotation
 * and scale passed in are not applied here. Appear and Disappear forward to the view's
 * MapViewShieldComponent. They do nothing while no view is loaded or when the component is absent.
 */
using System.Diagnostics;
using UnityEngine;
using Map.Objects;
using Map.View.Components;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;

namespace Map.View
{
	public class MapViewShieldCell : MapViewCellBase
	{
		private KingdomCellObjectType _cellObjectType;

		public MapViewShieldCell SetContent(MapViewContext context, MapPoint mapCell, KingdomCellObjectType cellObjectType, AllianceHallBonusKind allianceHallBonusKind)
		{
			_cellObjectType = cellObjectType;
			ViewContext = context;
			Position = mapCell;
			var prefab = ViewContext.PrefabPathProvider.GetShieldPrefabPath(cellObjectType, allianceHallBonusKind);
			LoadView(prefab);
			return this;
		}

		protected override void OnSetPosition(Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
		{
			View.localPosition = ViewContext.Converter.MapToWorld(Position).ToVector3() + localPosition;
		}

		/// <summary>
		/// Calls compile away unless UNITY_EDITOR is defined. The object's name then shows the cell
		/// position.
		/// </summary>
		[Conditional("UNITY_EDITOR")]
		private void SetName()
		{
			View.gameObject.name = "Shield " + Position;
		}

		public void Disappear()
		{
			if (View != null)
			{
				var component = View.GetComponent<MapViewShieldComponent>();
				if (component != null)
					component.Disappear();
			}
		}

		public void Appear()
		{
			if (View != null)
			{
				var component = View.GetComponent<MapViewShieldComponent>();
				if (component != null)
					component.Appear();
			}
		}
	}
}
