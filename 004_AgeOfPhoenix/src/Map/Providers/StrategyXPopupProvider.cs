/*
 * Opens the map-object window for a kingdom location by handing it to Game.UI.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

namespace Map.Providers
{
    public class StrategyXPopupProvider : MapPopupProvider
    {
        public override void OpenMapWindow(KingdomLocation location)
        {
            Game.UI.OpenMapObject(location);
        }
    }
}
