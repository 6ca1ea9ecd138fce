/*
 * Keeps boost values both per provider and summed per boost kind, in separate sets for usual
 * boosts and hero add-ons. AddInternal is the only update path here, and it keeps each summed
 * value equal to the sum of its providers' values. Reads combine the two sets, optionally leaving
 * out hero-dependent values. Subclasses supply the game data and the default hero flag.
 */
using System.Collections.Generic;
using System.Linq;

using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
  /// <summary>
  /// Stores information about boosts, allows calculating boosts
  /// </summary>
  public abstract class BoostsBagBase : IExtendedBoostsBag, ISimpleBoostsBag
  {
    #region Abstract part
    protected abstract IGameDataStorage GameDataStorage { get; }
    protected abstract bool ApplyHeroBoosts { get; }
    #endregion

    #region Basic implementation of types selector
    /// <summary>
    /// Picks the total and per-provider dictionaries that match the provider type of a boost.
    /// </summary>
    void GetFromContext(
      BoostTypeByProvider type,
      out Dictionary<BoostKind, ulong> boostValues,
      out Dictionary<BoostWithProvider, ulong> boostValuesByProvider
      )
    {
      switch (type)
      {
        case BoostTypeByProvider.UsualBoost:
          boostValues = CurrentBoosts;
          boostValuesByProvider = BoostsByProvider;
          break;
        case BoostTypeByProvider.HeroAddon:
          boostValues = HeroBoosts;
          boostValuesByProvider = HeroAddonsByProvider;
          break;
        default:
          boostValues = null;
          boostValuesByProvider = null;
          break;
      }
    }
    #endregion

    #region Basic implementation api
    protected BoostsBagBase()
    {
    }

    /// <summary>
    /// Sets one provider's value and updates the kind total by the difference. For example, with a
    /// total of 30, an old provider value of 10 and a new value of 25, the total becomes 30 − 10 +
    /// 25 = 45.
    /// </summary>
    protected BoostValueWithProvider AddInternal(BoostWithProvider pid, ulong newByProvider, out bool wasChanged)
    {
      // we need to find old value - sum of all boosts for boostname, without this provider
      // then, add new value, and remember it

      // select boosts type
      Dictionary<BoostKind, ulong> boostValues;
      Dictionary<BoostWithProvider, ulong> boostValuesByProvider;
      GetFromContext(pid.GetBoostProviderType(), out boostValues, out boostValuesByProvider);

      ulong valueOfBoostByProvider;
      boostValuesByProvider.TryGetValue(pid, out valueOfBoostByProvider);

      ulong fullCurrentBoost;
      boostValues.TryGetValue(pid.BoostKind, out fullCurrentBoost);

      // The subtraction comes before the addition. Because the total always contains the old
      // provider value, the ulong arithmetic does not go below zero while that invariant holds.
      var newFullValue = fullCurrentBoost - valueOfBoostByProvider + newByProvider;

      wasChanged = newFullValue != fullCurrentBoost;

      // Zero entries are removed rather than stored, so a missing key means zero in both
      // dictionaries.
      if (newFullValue == 0)
      {
        boostValues.Remove(pid.BoostKind);
      }
      else
      {
        boostValues[pid.BoostKind] = newFullValue;
      }

      if (newByProvider == 0)
      {
        boostValuesByProvider.Remove(pid);
      }
      else
      {
        boostValuesByProvider[pid] = newByProvider;
      }

      return new BoostValueWithProvider()
      {
        BoostWithProvider = pid,
        Value = newByProvider
      };
    }

    /// <summary>
    /// Removing a provider is the same as setting its value to zero.
    /// </summary>
    protected BoostValueWithProvider RemoveInternal(BoostWithProvider pid)
    {
      bool wasChanged;
      return AddInternal(pid, 0, out wasChanged);
    }

    public ulong GetCurrentValue(BoostKind boostKind)
    {
      return GetCurrentValue(boostKind, ApplyHeroBoosts);
    }

    /// <summary>
    /// Adds the usual value and the hero value for a kind. The hero value counts as zero when
    /// heroes are not applied and the boost depends on hero presence.
    /// </summary>
    public ulong GetCurrentValue(BoostKind boostKind, bool applyHeroBoosts)
    {
      ulong heroValue;
      HeroBoosts.TryGetValue(boostKind, out heroValue);
      if (!applyHeroBoosts && GameDataStorage.CheckIfBoostReliesOnHeroPresence(boostKind))
      {
        heroValue = 0;
      }

      ulong usualValue;
      CurrentBoosts.TryGetValue(boostKind, out usualValue);
      return usualValue + heroValue;
    }

    public ExtendedBoostList GetExtendedCurrentBoostSnapshot(bool applyHeroBoosts)
    {
      return new ExtendedBoostList
      {
        Boosts = BoostsByProvider
        .Concat(HeroAddonsByProvider)
        .Where(x => applyHeroBoosts || !GameDataStorage.CheckIfBoostReliesOnHeroPresence(x.Key.BoostKind) || x.Key.GetBoostProviderType() == BoostTypeByProvider.UsualBoost)
        .Where(x => x.Value != 0)
        .Select(x => new BoostValueWithProvider(x.Key, x.Value))
        .ToList()
      };
    }

    /// <summary>
    /// Unlike the snapshot, this method does not filter out zero values.
    /// </summary>
    public List<BoostValueWithProvider> GetCurrentValueEx(BoostKind boostKind, bool applyHeroBoosts)
    {
      return BoostsByProvider
        .Concat(HeroAddonsByProvider)
        .Where(x=>x.Key.BoostKind == boostKind)
        .Where(x => applyHeroBoosts || !GameDataStorage.CheckIfBoostReliesOnHeroPresence(x.Key.BoostKind) || x.Key.GetBoostProviderType() == BoostTypeByProvider.UsualBoost)
        .Select(x => new BoostValueWithProvider(x.Key, x.Value))
        .ToList();
    }
    #endregion

    #region Basic implementation data
    #region Cache data
    // Cache values
    protected Dictionary<BoostKind, ulong> CurrentBoosts { get; set; } = new Dictionary<BoostKind, ulong>();
    protected Dictionary<BoostWithProvider, ulong> BoostsByProvider { get; set; } = new Dictionary<BoostWithProvider, ulong>();
    #endregion

    #region State data
    // state data
    protected Dictionary<BoostKind, ulong> HeroBoosts { get; set; } = new Dictionary<BoostKind, ulong>();
    protected Dictionary<BoostWithProvider, ulong> HeroAddonsByProvider { get; set; } = new Dictionary<BoostWithProvider, ulong>();
    #endregion
    #endregion
  }
}
