/*
 * Helpers for a cropped alliance hall record: ownership check against the player's alliance, boost
 * lookup from game data, and opening its info tab.
 */
namespace AgeOfPhoenix.Client.Assets.System.Core.Extensions {
	using MelteLio.StrategyX.Common.Api;
	using static AgeOfPhoenix.Client.Assets.System.Core.Game;
	using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
	using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs;

	public static class AllianceHallEx {
		public static bool IsOurAllianceHall(this AllianceHallInfoCropped allianceHall) {
			return allianceHall.CapturedBy.Equals(State.AlliancesManager.UserAllianceId);
		}

		public static SimpleBoostValue GetAllianceHallBoost(this AllianceHallInfoCropped allianceHall) {
			// Linear search over all hall descriptors by id; an unknown hall yields an empty boost
			// instead of null.
			var descriptor = Data.GetAllAHDescriptors().Find(desc => desc.Id == allianceHall.HallId.Id);
			if(descriptor == null) {
				return new SimpleBoostValue();
			}

			return descriptor.ProvidedBoostValue;
		}

		public static void ShowInfo(this AllianceHallInfoCropped info) {
			// Fetches the hall info tab from the UI and opens it with this hall.
			var fort = Game.UI.GetTab<AllianceHallInfoTab>(WindowId.AllianceHallInfo, 0);
			fort.Open(info);
		}
	}
} 
