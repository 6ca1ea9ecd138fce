/*
 * Abstract hook for opening the map window at a kingdom location.
 */
using MelteLio.StrategyX.Common.Api;

namespace Map.Providers
{
	public abstract class MapPopupProvider
	{
		public abstract void OpenMapWindow(KingdomLocation location);
	}
}
