/*
 * Editor popup provider whose OpenMapWindow does nothing.
 */
namespace Map.Providers
{
	public class MapPopupEditorProvider : MapPopupProvider
	{
		public override void OpenMapWindow(MelteLio.StrategyX.Common.Api.KingdomLocation location)
		{
		}
	}
}
