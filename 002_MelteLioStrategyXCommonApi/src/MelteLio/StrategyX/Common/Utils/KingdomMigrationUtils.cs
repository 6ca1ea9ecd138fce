using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.Utils
{
  /// <summary>
  /// The rules for moving a city to another kingdom, shared so the client can show why a move
  /// would be refused before asking the server.
  /// </summary>
  public static class KingdomMigrationUtils
  {
    /// <summary>
    /// Every reason that stops the player moving to the kingdom with these stats; an empty list
    /// means the move is allowed. Ticks are UTC ticks. A negative userInfluence means the
    /// influence is taken from the player's army (city troops and troops out of the city).
    /// </summary>
    public static List<CantMigrateReason> CheckKingdomMigrationPrerequisites(KingdomStats stats, IInventory inventory,
      int marchCount, long lastMovedUtcTicks, LocalTicks now, IUserArmyManager army, IGameDataStorage gd, long userInfluence)
    {
      var reasons = new List<CantMigrateReason>();
      var consts = gd.GetGameConsts();

      if (marchCount > 0)
        reasons.Add(CantMigrateReason.MarchesPresentReason);

      if (userInfluence < 0)
        userInfluence = gd.GetInfluenceByArmyState(ArmyStateEx.Sum(army.UserArmy.CityTroops, army.UserArmy.OutOfCityTroops));
      // A kingdom without ranked players sets no influence limit.
      if (stats.AverageTopInfluence > 0 && userInfluence > stats.AverageTopInfluence)
        reasons.Add(CantMigrateReason.InfluenceTooHighReason);

      if (stats.KingdomPopulation >= consts.MaxKingdomPopulationForMigration)
        reasons.Add(CantMigrateReason.KingdomFullReason);

      if (inventory.Get(ItemIds.CardMoveToDifferentKingdom.ToString(), now) == 0)
        reasons.Add(CantMigrateReason.NoTeleportCardReason);

      if (now.Ticks - lastMovedUtcTicks < consts.KingdomMigrationCooldown.Ticks)
        reasons.Add(CantMigrateReason.RecentlyMovedReason);

      // An unknown creation time (0) counts as an old kingdom.
      if (stats.CreationTimeInUTC > 0 && now.Ticks - stats.CreationTimeInUTC < consts.KingdomGracePeriodForMigration.Ticks)
        reasons.Add(CantMigrateReason.KingdomTooYoung);

      return reasons;
    }
  }
}
