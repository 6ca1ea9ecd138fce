/*
 * Backs the action buttons shown for a player city on the kingdom map. Init stores the cell
 * location and the lifetime, rebinds the bindable flags, and subscribes to grid cell changes. When
 * the changed cell is this location, every flag is rebound. The flags read live game state on each
 * rebind: whether the cell is the player's own city, whether it is in the player's alliance,
 * whether a Villa is built and whether any city troops remain. The send actions request the cell's
 * info under the stored lifetime before opening the matching tab.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using Binding;
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
	public class UserCityAction : APropertyBindableBehaviour, IMapObjectContent
	{
		private KingdomLocation _location;
		private Lifetime _lifetime;
		private Lifetime _subscribedLifetime;

		[Bindable]
		public bool CanShowCity
		{
			get { return Game.State.MapManager.Context.User.IsPlayerCityCell(_location); }
		}

		[Bindable]
		public bool SameAlliance
		{
			get
			{
				MapCell cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
				// True only for another player's city in the player's alliance; a missing cell or
				// a city with no alliance id yields false.
				return !CanShowCity && cell != null && cell.Data.CityAllianceId != null && Game.State.AlliancesManager.IsMyAlliance(cell.Data.CityAllianceId);
			}
		}

		[Bindable]
		public bool CanSendResources
		{
			get { return Game.State.City.BuildingContstructed(BuildingType.Villa); }
		}

		[Bindable]
		public bool CanSendReinforcement
		{
			get { return Game.State.UserArmy.UserArmy.CityTroops.Any(troop => troop.Amount != 0); } //don't show tab if can't send anything.
		}

		public void Init(KingdomLocation location, Lifetime lifetime)
		{
			_lifetime = lifetime;
			gameObject.SetActive(true);
			_location = location;
			MakeBindReadyAndRebindAll();
			// The subscription lasts for the lifetime passed in, so it ends when the caller ends
			// that lifetime; a refresh under the same lifetime keeps it.
			if (!Equals(lifetime, _subscribedLifetime))
			{
				_subscribedLifetime = lifetime;
				Game.State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellChanged(lifetime, OnCellObjectChanged);
			}
		}

		private void OnCellObjectChanged(MapPoint cell)
		{
			// Changes at every cell of the kingdom arrive here; changes at other points are
			// ignored.
			if (cell == _location)
				UpdateState();
		}

		private void UpdateState()
		{
			RebindAll();
		}

		[UsedImplicitly]
		public void ShowCity()
		{
			Game.UI.Manager.CloseAll();
			Game.Manager.SwitchState(GameState.City);
		}

		[UsedImplicitly]
		public void SendHelp()
		{
			Game.State.MapManager.Context.CurrentKingdom.Info.Request(_lifetime, _location, info =>
			{
				// The owner info is given this location before being passed on, so the help tab
				// receives the city's position along with its owner.
				info.CityOwnerInfo.UserLocation = _location;
				Game.UI.GetTab<Market_ResourcesHelpTab>(WindowId.MarketResourcesHelp).OpenForUser(info.CityOwnerInfo);
			});
		}

		[UsedImplicitly]
		public void SendReinforcement()
		{
			Game.State.MapManager.Context.CurrentKingdom.Info.Request(_lifetime, _location, info =>
			{
				info.CityOwnerInfo.UserLocation = _location;
				Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenReinforcement(_location, info.CityOwnerInfo.UserId);
			});
		}
	}
}
