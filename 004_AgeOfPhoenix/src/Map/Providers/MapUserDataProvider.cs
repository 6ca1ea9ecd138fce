/*
 * Sorts map cells by how they relate to the current user: self, alliance, enemy or none. It reads
 * the user's identity and alliance from Game.State, and the user's location from MapContext. It
 * also merges two alliance change events into one callback and offers a user identity check.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Map.Objects;
using Map.Utils;

namespace Map.Providers
{
    public class MapUserDataProvider
    {
        private readonly MapContext _mapContext;

        public MapUserDataProvider(MapContext mapContext)
        {
            _mapContext = mapContext;
        }

        /// <summary>
        /// Both identities are read from Game.State on every access, so a change in alliance shows
        /// up without resubscribing.
        /// </summary>
        public AllianceId UserAllianceId => Game.State.AlliancesManager.UserAllianceId;
        public UserId UserId => Game.State.StartUserInfo.UserId;

        /// <summary>
        /// Only user cities, resource generators, alliance halls and satellite cities are sorted.
        /// Checks run in the order self, alliance, enemy, and the first match wins.
        /// </summary>
        public CellOwnerType GetOwnerType(MapCell cell)
        {
            var objectData = cell.Data;
            if (AnyType(cell.ObjectType, KingdomCellObjectType.UserCity, KingdomCellObjectType.ResourceGenerator,
                KingdomCellObjectType.AllianceHall, KingdomCellObjectType.SatelliteCity))
            {
                var userAllianceId = UserAllianceId;
                var satelliteData = objectData.SatelliteData;
                var userLocation = _mapContext.User.Location;

                // A cell is the user's own if any of these holds: it is at the user's location, a
                // march of the user occupies it, the user owns the satellite, or the user started
                // its siege.
                var self = (userLocation.X == cell.X
                            && userLocation.Y == cell.Y)
                || (objectData.MarchId != null
                    && objectData.MarchId.UserId.Equals(UserId))
                || (satelliteData != null
                    && satelliteData.Owner != null
                    && MapUtility.IsPlayer(satelliteData.Owner))
                || (satelliteData != null
                    && satelliteData.SiegeData != null
                    && satelliteData.SiegeData.StartedBy != null
                    && satelliteData.SiegeData.StartedBy.UserId != null
                    && MapUtility.IsPlayer(satelliteData.SiegeData.StartedBy.UserId));
                if (self) return CellOwnerType.Self;

                // Needs the user to be in an alliance. It then matches the city's alliance, the
                // occupying march's alliance, the satellite owner's alliance, or the besieger's
                // alliance, the last only when the siege has a StartedBy.
                var alliance = userAllianceId != null
                    && ((objectData.CityAllianceId != null
                         && objectData.CityAllianceId.Equals(UserAllianceId))
                        || (objectData.MarchAllianceId != null
                            && objectData.MarchAllianceId.Equals(UserAllianceId))
                        || (satelliteData != null
                            && satelliteData.OwnerAllianceId != null
                            && satelliteData.OwnerAllianceId.Equals(userAllianceId))
                        || (satelliteData != null
                            && satelliteData.SiegeData != null
                            && satelliteData.SiegeData.StartedBy != null
                            && satelliteData.SiegeData.BesiegerAllianceId != null
                            && satelliteData.SiegeData.BesiegerAllianceId.Equals(userAllianceId)));
                if (alliance) return CellOwnerType.Alliance;

                // Any user city that reaches this point counts as enemy. Resource generators count
                // only when a march occupies them. Satellites count when owned or besieged by
                // another player.
                var isCity = cell.ObjectType == KingdomCellObjectType.UserCity;
                var isResource = cell.ObjectType == KingdomCellObjectType.ResourceGenerator &&
                                 objectData.MarchId != null;
                var isSatellite = satelliteData != null
                                  && ((satelliteData.Owner != null
                                       && !MapUtility.IsPlayer(satelliteData.Owner))
                                      || (satelliteData.SiegeData != null
                                          && satelliteData.SiegeData.StartedBy != null
                                          && satelliteData.SiegeData.StartedBy.UserId != null
                                          && !MapUtility.IsPlayer(satelliteData.SiegeData.StartedBy.UserId)));
                
                var enemy = isCity
                            || isResource || isSatellite;
                if (enemy) return CellOwnerType.Enemy;
            }

            // Also covers unoccupied generators, unmatched alliance halls and unowned, unbesieged
            // satellites.
            return CellOwnerType.None;
        }
        
        /// <summary>
        /// The listener runs with no arguments on either alliance info changes or user alliance
        /// changes. Both subscriptions end with the given lifetime.
        /// </summary>
        public void SubscribeUserAllianceChanged(Lifetime lifetime, System.Action listener)
        {
            Game.State.AlliancesManager.SubscribeAllianceInfoChanged(lifetime, info =>
            {
                listener.Invoke();
            });
            
            Game.State.AlliancesManager.SubscribeUserAllianceChanged(lifetime, info =>
            {
                listener.Invoke();
            });
        }

        public bool IsPlayer(UserId userId)
        {
            return UserId.Equals(userId);
        }

        /// <summary>
        /// Linear scan of the given types. An empty list returns false.
        /// </summary>
        private bool AnyType(KingdomCellObjectType source, params KingdomCellObjectType[] any)
        {
            foreach (var type in any)
            {
                if (type == source)
                    return true;
            }

            return false;
        }
    }
}
