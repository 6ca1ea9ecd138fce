/*
 * Works out which alliance hall's territory a deposit lies in and what tax, if any, a gatherer
 * pays there. GetCurrentTerritoryTax finds the hall through GetTerritoryHall and then returns null
 * for every case that is not taxed.
 */
using System.Collections.Generic;

using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
  public static class AllianceHallTaxHelper
  {
    [CanBeNull]
    public static int? GetCurrentTerritoryTax<THallContainer>(this IEnumerable<THallContainer> halls, KingdomLocation depositLocation, AllianceId gathererAlliance, ResourceType rssType, IGameDataStorage gd) where THallContainer : IAllianceHallDataContainer
    {
      // Gold and unknown resources are not taxed, whatever territory the deposit lies in.
      if (rssType == ResourceType.Gold || rssType == ResourceType.UnknownResource)
      {
        return null;
      }

      var hall = halls.GetTerritoryHall(depositLocation, gd);
      // Gatherers from the alliance that rules the hall pay no tax. A null gatherer alliance skips
      // this check.
      if (gathererAlliance != null && gathererAlliance.Equals(hall?.RullingAlliance))
      {
        return null;
      }

      if (hall?.AllianceHallState == (int)AllianceHallState.AllianceHallStateDeconstructing)
      {
        return null;
      }

      // Null when no hall covers the location.
      return hall?.CurrentTax;
    }

    public static THallContainer GetTerritoryHall<THallContainer>(this IEnumerable<THallContainer> halls, KingdomLocation location, IGameDataStorage gd) where THallContainer : IAllianceHallDataContainer
    {
      // Returns the first hall, in enumeration order, whose rectangle contains the location. Both
      // edges are inclusive, and FirstPoint is taken as the lower corner and SecondPoint as the
      // upper corner.
      foreach (var hall in halls)
      {
        var descriptor = gd.GetAllianceHallKind(hall.HallId);
        if (location.X >= descriptor.TeritoryBoundaries.FirstPoint.X &&
            location.X <= descriptor.TeritoryBoundaries.SecondPoint.X &&
            location.Y >= descriptor.TeritoryBoundaries.FirstPoint.Y &&
            location.Y <= descriptor.TeritoryBoundaries.SecondPoint.Y)
        {
          return hall;
        }
      }

      // No hall covers the location.
      return default(THallContainer);
    }
  }
}
