/*
 * Shows the marker at a march's centre. SetContent stores the march endpoints and id, and loads a
 * prefab path chosen from the march's owner type, its kind and its move type as seen from the
 * viewing kingdom. When the view is attached, OnSetView caches its MapViewMarchPrefab.
 * OnSetPosition then gives that component the world path and the shared progress provider.
 */
using Map.Converters;
using Map.Objects;
using Map.Providers;
using Map.Utils;
using UnityEngine;

namespace Map.View.Cells
{
	public class MapViewMarchCenter : MapViewCellBase
	{
		
		private MapViewMarchPrefab _prefab;
		private MarchProgressProvider _progressProvider;
		public MapPoint From;
		public MapPoint To;
		public MelteLio.StrategyX.Common.Api.MarchId MarchId;

		public MapViewMarchCenter SetContent(MapViewContext viewContext, MelteLio.StrategyX.Common.Api.MarchVisualData data, MarchProgressProvider progressProvider)
		{
			ViewContext = viewContext;
			_progressProvider = progressProvider;
			Position = data.From;
			From = data.From;
			To = data.To;
			MarchId = data.MarchId;

			var ownerType = viewContext.Context.MarchData.GetOwnerType(data);
			var moveType = viewContext.Context.MarchData.GetMoveType(viewContext.ViewKingdomManager.KingdomId, data);
			var prefab = viewContext.PrefabPathProvider.GetMarchCenterPrefabPath(ownerType, ((MelteLio.StrategyX.Common.Api.MarchKind)data.MarchKind), moveType);

			// From, To and _progressProvider are assigned before this call so they are in place
			// whenever OnSetPosition reads them to build the path.
			LoadView(prefab);
			return this;
		}

		protected override void OnDispose()
		{
			// The null check lets dispose run when no view was ever set. Clearing the field keeps
			// the same component from being disposed twice.
			if (_prefab != null)
			{
				_prefab.Dispose();
				_prefab = null;
			}
			base.OnDispose();
		}

		protected override Transform ParentTransform
		{
			get
			{
				return ViewContext.TransformProvider.MarchTransform;
			}
		}

		protected override void OnSetView()
		{
			_prefab = View.GetComponent<MapViewMarchPrefab>();
		}

		/// <summary>
		/// The incoming local transform is ignored. Placement comes entirely from the From→To world
		/// path given to the prefab component.
		/// </summary>
		protected override void OnSetPosition(Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
		{
			var converter = ViewContext.Converter;
			var path = converter.MapToWorldPath(From, To, true);
			_prefab.Set(path.From, path.To, _progressProvider);
		}
	}
}
