/*
 * Shows the moving march unit itself. SetContent stores the endpoints and id, and loads a prefab
 * chosen by march kind alone. OnSetView caches the view's MapViewMarchPrefab. OnSetPosition gives
 * it the world path and the progress provider, then reapplies the fight flag. StartFight may come
 * before the view loads: it always stores the flag, but UpdateComponent pushes it to the component
 * only while a view exists.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Converters;
using Map.Objects;
using Map.Providers;
using Map.Utils;
using UnityEngine;
using Utils;
using static Utils.ResourceManager;

namespace Map.View
{
	public class MapViewMarch : MapViewCellBase
	{
		private MapViewMarchPrefab _prefab;
		private MarchProgressProvider _progressProvider;

		private bool _isFightState;

		private MapPoint _fightFrom;
		private MapPoint _fightTo;
		public MapPoint From;
		public MapPoint To;
		public MelteLio.StrategyX.Common.Api.MarchId MarchId;

		public MapViewMarch SetContent(MapViewContext context, MelteLio.StrategyX.Common.Api.MarchVisualData data, MarchProgressProvider progressProvider)
		{
			ViewContext = context;
			_progressProvider = progressProvider;
			Position = data.From;
			From = data.From;
			To = data.To;
			MarchId = data.MarchId;

			var prefab = ViewContext.PrefabPathProvider.GetMarchPrefabPath(((MelteLio.StrategyX.Common.Api.MarchKind)data.MarchKind));
			LoadView(prefab);
			return this;
		}

		public override void ReleaseView()
		{
			// Stops any fight animation on the component before the base releases the view.
			if (View != null)
				_prefab.StopFight();

			base.ReleaseView();
		}

		protected override void OnDispose()
		{
			// The flag is cleared first, so UpdateComponent stops the fight on a still-attached
			// view before the component is disposed.
			_isFightState = false;
			UpdateComponent();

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

		protected override void OnSetPosition(Vector3 localPosition, Quaternion localRotation, Vector3 localScale)
		{
			var converter = ViewContext.Converter;
			var path = converter.MapToWorldPath(From, To, true);
			_prefab.Set(path.From, path.To, _progressProvider);
			UpdateComponent();
		}

		public void StartFight(MelteLio.StrategyX.Common.Api.KingdomLocation marchFrom, MelteLio.StrategyX.Common.Api.KingdomLocation marchTo)
		{
			_isFightState = true;
			_fightFrom = marchFrom;
			_fightTo = marchTo;
			UpdateComponent();
		}

		private void UpdateComponent()
		{
			if (View != null)
			{
				if (_isFightState)
					_prefab.StartFight();
				else
					_prefab.StopFight();
			}
		}
	}
}
