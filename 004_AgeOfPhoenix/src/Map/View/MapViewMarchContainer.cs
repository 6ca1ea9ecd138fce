/*
 * Groups the three views of one march (the unit, the arrow line and the centre marker) and gives
 * them a single MarchProgressProvider. SetContent sets that provider from the march and the game's
 * time source before the parts are set up, since each part receives the same instance. Dispose
 * disposes all three, and StartFight reaches only the unit view.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Converters;
using Map.Objects;
using Map.Providers;
using UnityEngine;

namespace Map.View
{
	public class MapViewMarchContainer
	{
		private readonly MarchProgressProvider _progressProvider = new MarchProgressProvider();
		private readonly MapViewMarch _march = new MapViewMarch();
		private readonly MapViewMarchLine _marchLine = new MapViewMarchLine();
		private readonly Cells.MapViewMarchCenter _marchCenter = new Cells.MapViewMarchCenter();

		public MapViewMarchContainer SetContent(MapViewContext viewContext, MelteLio.StrategyX.Common.Api.MarchVisualData march)
		{
			// A typed copy of the march's kind, kept next to the raw data.
			MarchKind = (MelteLio.StrategyX.Common.Api.MarchKind)march.MarchKind;
			March = march;
			_progressProvider.Set(march, viewContext.Context.GameProvider.TimeSource);
			_march.SetContent(viewContext, march, _progressProvider);
			_marchLine.SetContent(viewContext, march, _progressProvider);
			_marchCenter.SetContent(viewContext, march, _progressProvider);
			return this;
		}

		public MelteLio.StrategyX.Common.Api.MarchVisualData March { get; private set; }

		public MelteLio.StrategyX.Common.Api.MarchKind MarchKind { get; private set; }

		public void Dispose()
		{
			_march.Dispose();
			_marchLine.Dispose();
			_marchCenter.Dispose();
		}

		public void StartFight(MelteLio.StrategyX.Common.Api.KingdomLocation marchFrom, MelteLio.StrategyX.Common.Api.KingdomLocation marchTo)
		{
			_march.StartFight(marchFrom, marchTo);
		}
	}
}
