/*
 * Popup content for a city cell that ignores non-location data and enables the marker button only
 * for cells other than the player's own city.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class UserCityContent : MapObjectPopupContent
	{
		protected override void Show(object data)
		{
			if (!(data is KingdomLocation)) return;

			var location = (KingdomLocation) data;
			_enableMarkerBtn = !Game.State.MapManager.Context.User.IsPlayerCityCell(location);
			base.Show(data);
		}
	}
}
