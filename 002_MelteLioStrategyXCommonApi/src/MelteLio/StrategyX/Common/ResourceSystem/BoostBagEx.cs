/*
 * Computes game values from boost bags. A base value is scaled by the sum of one or more boosts,
 * each looked up through GetCurrentValue, where 1000 units mean 100%. The per-hour production,
 * hero, march and troop helpers are all built on the IncreaseByPercent and DecreaseByPercent
 * overloads. Report filtering picks boosts whose kind is flagged for a report type, and the merge
 * helpers sum values that share a key. Every member is static and stateless, so calls need no
 * order. A separate base class gives enum-like objects identity equality, a hash code taken from
 * their id, and localization keys.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
    public static class BoostBagEx
    {
        /// <summary>
        /// Boost values are divided by this, so one unit is 0.1%: a boost of 100 adds 10%, and a
        /// boost of 1000 doubles a value.
        /// </summary>
        public const ulong BoostpercentMultiplier = 1000;

        public static ulong IncreaseByPercent(this ISimpleBoostsBag self, ulong value, params BoostKind[] boosts)
        {
            // The selected boosts add up before being applied, so several kinds together give one
            // linear increase rather than compounding. An empty boost list sums to 0 and returns
            // the value unchanged.
            var boostPercent = boosts.Aggregate<BoostKind, ulong>(0, (current, boost) => current + self.GetCurrentValue(boost));
            // Example: value 200 with boosts 150 and 50 gives a sum of 200, and 200 + 200*200/1000
            // = 240. The fraction is computed in double, then truncated toward zero by the ulong
            // cast.
            return value + (ulong)((double)value * boostPercent / BoostpercentMultiplier);
        }

        /// <summary>
        /// Same arithmetic as the ulong overload, but nothing is truncated, so fractional results
        /// such as rates per minute are kept.
        /// </summary>
        public static double IncreaseByPercent(this ISimpleBoostsBag self, double value, params BoostKind[] boosts)
        {
            double boostPercent = boosts.Aggregate<BoostKind, ulong>(0, (current, boost) => current + self.GetCurrentValue(boost));
            return value + value * boostPercent / BoostpercentMultiplier;
        }

        public static ulong IncreaseByPercent(this IExtendedBoostsBag self, ulong value, bool forceIncludeHeroBoosts, params BoostKind[] boosts)
        {
            // Every lookup receives forceIncludeHeroBoosts, so the caller decides once whether
            // hero boosts count for all the listed kinds.
            var boostPercent = boosts.Aggregate<BoostKind, ulong>(0, (current, boost) => current + self.GetCurrentValue(boost, forceIncludeHeroBoosts));
            return value + (ulong)(value * (double)boostPercent / BoostpercentMultiplier);
        }

        public static double IncreaseByPercent(this IExtendedBoostsBag self, double value, bool forceIncludeHeroBoosts, params BoostKind[] boosts)
        {
            var boostPercent = boosts.Aggregate<BoostKind, ulong>(0, (current, boost) => current + self.GetCurrentValue(boost, forceIncludeHeroBoosts));
            return value + value * boostPercent / BoostpercentMultiplier;
        }

        public static ulong DecreaseByPercent(this ISimpleBoostsBag self, ulong value, params BoostKind[] boosts)
        {
            var boostPercent = boosts.Aggregate<BoostKind, ulong>(0, (current, boost) => current + self.GetCurrentValue(boost));
            // Dividing by (1 + p/1000) makes this a diminishing decrease rather than a
            // subtraction. Value 1000 with p = 250 gives 1000/1.25 = 800, and p = 1000 halves the
            // value instead of zeroing it. The arithmetic is done in float, so large values lose
            // precision.
            var result = (long)(value / (1 + boostPercent / (float)BoostpercentMultiplier));
            // The result is clamped so it is never below 0 before being returned as ulong.
            return (ulong)(result > 0 ? result : 0);
        }

        /// <summary>
        /// Applies the same divide formula as above, but to one explicit boost value instead of a
        /// sum read from a bag. It is a plain static method, not an extension.
        /// </summary>
        public static ulong DecreaseByPercent(ulong value, SimpleBoostValue boost)
        {
            var result = (ulong)(value / (1 + boost.Value / (float)BoostpercentMultiplier));
            return result > 0 ? result : 0;
        }

        /// <summary>
        /// Unlike DecreaseByPercent, this subtracts linearly. Value 1000 with p = 250 gives 750,
        /// and any p of 1000 or more drives the result to 0 through the clamp below.
        /// </summary>
        public static ulong TrueDecreaseByPercent(this ISimpleBoostsBag self, ulong value, params BoostKind[] boosts)
        {
            var boostPercent = boosts.Aggregate<BoostKind, ulong>(0, (current, boost) => current + self.GetCurrentValue(boost));
            var result = value - (float)value * boostPercent / BoostpercentMultiplier;
            return result > 0 ? (ulong)result : 0;
        }

        /// <summary>
        /// Picks the production helper by comparing the item's string id with each known resource
        /// id in turn. Any other item yields 0.
        /// </summary>
        public static long GetProductionPerHour(this ISimpleBoostsBag boostBag, InventoryItemId id)
        {
            return
                ItemIds.Food.Str == id.Id ? GetFoodProductionPerHour(boostBag) :
                ItemIds.Iron.Str == id.Id ? GetIronProductionPerHour(boostBag) :
                ItemIds.Stone.Str == id.Id ? GetStoneProductionPerHour(boostBag) :
                ItemIds.Wood.Str == id.Id ? GetWoodProductionPerHour(boostBag) :
                ItemIds.Silver.Str == id.Id ? GetSilverProductionPerHour(boostBag) : 
                0;
        }

        /// <summary>
        /// Food is the only resource here that has army upkeep deducted, so its net result can be
        /// negative.
        /// </summary>
        public static long GetFoodProductionPerHour(this ISimpleBoostsBag boostBag)
        {
            var foodProductionFromBuildingsPerHourValue = boostBag.GetCurrentValue(BoostKind.FoodProductionByBuildingsPerHourValue);
            // The food-specific speed boost and the general resource speed boost are summed and
            // applied once. Example: base 1000 with 100 + 100 gives 1200.
            var foodProductionFromBuildingsPerHour = IncreaseByPercent(boostBag, foodProductionFromBuildingsPerHourValue, BoostKind.FoodProductionSpeedPercent, BoostKind.ResourceProductionSpeedPercent);
            // Upkeep is reduced with the divide formula. Example: upkeep 500 with a reduction of
            // 250 becomes 400, so the example above nets 1200 - 400 = 800.
            var foodUpkeep = DecreaseByPercent(boostBag, boostBag.GetCurrentValue(BoostKind.ArmyUpkeepValue), BoostKind.ArmyUpkeepReductionPercent);
            return (long)foodProductionFromBuildingsPerHour - (long)foodUpkeep;
        }

        /// <summary>
        /// Stone, iron, wood and silver share one pattern: building output raised by the resource's
        /// own speed boost plus the general resource speed boost, with nothing deducted.
        /// </summary>
        public static long GetStoneProductionPerHour(this ISimpleBoostsBag boostBag)
        {
            var stoneProductionFromBuildingsPerHourValue = boostBag.GetCurrentValue(BoostKind.StoneProductionByBuildingsPerHourValue);
            var stoneProductionFromBuildingsPerHour = IncreaseByPercent(boostBag, stoneProductionFromBuildingsPerHourValue, BoostKind.StoneProductionSpeedPercent, BoostKind.ResourceProductionSpeedPercent);
            return (long)stoneProductionFromBuildingsPerHour;
        }

        public static long GetIronProductionPerHour(this ISimpleBoostsBag boostBag)
        {
            var ironProductionFromBuildingsPerHourValue = boostBag.GetCurrentValue(BoostKind.IronProductionByBuildingsPerHourValue);
            var ironProductionFromBuildingsPerHour = IncreaseByPercent(boostBag, ironProductionFromBuildingsPerHourValue, BoostKind.IronProductionSpeedPercent, BoostKind.ResourceProductionSpeedPercent);
            return (long)ironProductionFromBuildingsPerHour;
        }

        public static long GetWoodProductionPerHour(this ISimpleBoostsBag boostBag)
        {
            var woodProductionFromBuildingsPerHourValue = boostBag.GetCurrentValue(BoostKind.WoodProductionByBuildingsPerHourValue);
            var woodProductionFromBuildingsPerHour = IncreaseByPercent(boostBag, woodProductionFromBuildingsPerHourValue, BoostKind.WoodProductionSpeedPercent, BoostKind.ResourceProductionSpeedPercent);
            return (long)woodProductionFromBuildingsPerHour;
        }

        public static long GetSilverProductionPerHour(this ISimpleBoostsBag boostBag)
        {
            var silverProductionFromBuildingsPerHourValue = boostBag.GetCurrentValue(BoostKind.SilverProductionByBuildingsPerHourValue);
            var silverProductionFromBuildingsPerHour = IncreaseByPercent(boostBag, silverProductionFromBuildingsPerHourValue, BoostKind.SilverProductionSpeedPercent, BoostKind.ResourceProductionSpeedPercent);
            return (long)silverProductionFromBuildingsPerHour;
        }

        /// <summary>
        /// The monster descriptor for this kind and level supplies the base hit energy. The cost
        /// boost then lowers it with the divide formula, so it shrinks toward zero without reaching
        /// it.
        /// </summary>
        public static long GetHeroEnergyCost(this ISimpleBoostsBag boostsBag, IGameDataStorage gd, int monsterKindId, int monsterLevel)
        {
            var monsterDescriptor = gd.GetMonsterDescriptor(monsterKindId, monsterLevel);
            var result = DecreaseByPercent(boostsBag, (ulong)monsterDescriptor.HitEnergy, BoostKind.HeroEnergyCostPercent);
            return (long)result;
        }

        /// <summary>
        /// Hero attack starts from a fixed 500. It is raised by the hero attack boost, the monster
        /// defence debuff boost, and 150 boost units for each point of susteinedAttack, all summed.
        /// </summary>
        public static long GetHeroAttack(this ISimpleBoostsBag boostBag, ulong susteinedAttack)
        {
            var boostPercents = boostBag.GetCurrentValue(BoostKind.HeroAttackPercent);
            var monsterBonusPercents = boostBag.GetCurrentValue(BoostKind.MonstersDefenceDebufPercent);
            boostPercents += monsterBonusPercents;

            var extraBoostFromSus = susteinedAttack * 150;
            boostPercents += extraBoostFromSus;

            // Example: boosts 200 + 0 and susteinedAttack 2 give 200 + 300 = 500, so 500 +
            // 500*500/1000 = 750. The integer division truncates any remainder.
            var heroAttack = 500 + 500 * boostPercents / BoostpercentMultiplier;
            return (long)heroAttack;
        }

        /// <summary>
        /// Each quest kind has a fixed base count (5 user, 3 alliance, 3 premium) plus an
        /// extra-quests boost. An unrecognised kind throws here, whereas CheckQuestAutoCompleteFlag
        /// returns false for one.
        /// </summary>
        public static int GetQuestsAmount(this ISimpleBoostsBag boostBag, DailyQuestKind kind)
        {
            switch (kind)
            {
                case DailyQuestKind.UserQuest:
                    return 5 + (int)boostBag.GetCurrentValue(BoostKind.ExtraQuestsValue);
                case DailyQuestKind.AllianceQuest:
                    return 3 + (int)boostBag.GetCurrentValue(BoostKind.ClanExtraQuestsValue);
                case DailyQuestKind.PremiumQuest:
                    return 3 + (int)boostBag.GetCurrentValue(BoostKind.VipExtraQuestsValue);
                default:
                    throw new ArgumentOutOfRangeException("kind", kind, null);
            }
        }

        /// <summary>
        /// withHero governs both the flat capacity lookup and the percent lookup, so hero boosts
        /// are either counted in both or in neither.
        /// </summary>
        public static long GetMarchCapacity(this IExtendedBoostsBag boostsBag, bool withHero)
        {
            var marchCapacity = boostsBag.GetCurrentValue(BoostKind.MarchCapacityValue, withHero);
            var result = IncreaseByPercent(boostsBag, marchCapacity, withHero, BoostKind.MarchCapacityPercent);
            return (long)result;
        }

        /// <summary>
        /// Returns the boosts relevant to one report type. It walks GDConsts.BoostsMap, keeps kinds
        /// whose usage flags include the report's flag, and collects every entry of each such kind
        /// from the bag, so the output follows BoostsMap's order.
        /// </summary>
        public static ExtendedBoostList GetBoostsForReport(this ExtendedBoostList boostsBag, ReportKind reportKind, bool includeEmpty = false)
        {
            GDConsts.BoostUsageMap reportUsage;

            switch (reportKind)
            {
                case ReportKind.FieldReportKind:
                    reportUsage = GDConsts.BoostUsageMap.IncludedInFieldBattleReport;
                    break;
                case ReportKind.MonsterReportKind:
                    reportUsage = GDConsts.BoostUsageMap.IncludedInMonsterReport;
                    break;
                case ReportKind.SiegeReportKind:
                    reportUsage = GDConsts.BoostUsageMap.IncludedInSiegeBattleReport;
                    break;
                case ReportKind.EspionageReportKind:
                    reportUsage = GDConsts.BoostUsageMap.IncludedInEspionageReport;
                    break;
                default:
                    // With None as the flag, the test (x.Value & reportUsage) != 0 never succeeds, so an
                    // unknown report kind produces an empty list.
                    reportUsage = GDConsts.BoostUsageMap.None;
                    break;
            }

            List<BoostValueWithProvider> boosts = new List<BoostValueWithProvider>();

            // Bitwise AND means a kind flagged for several report types appears in each of those
            // reports.
            foreach (var boostKind in GDConsts.BoostsMap.Where(x => (x.Value & reportUsage) != 0))
            {
                var _boosts = boostsBag.Boosts.Where(x => x.BoostWithProvider.BoostKind == boostKind.Key);
                // Materializing once lets Length and First below, and AddRange after them, work
                // without re-running the filter.
                var boostsArray = _boosts as BoostValueWithProvider[] ?? _boosts.ToArray();
                if (!includeEmpty)
                {
                    ulong pBoostValue;
                    // TryGetValue leaves pBoostValue at 0 when the kind has no predefined default,
                    // so a kind without a default counts as empty only when its single value is 0.
                    GDConsts.PredefinedBoosts.TryGetValue(boostKind.Key, out pBoostValue);
                    // A kind is dropped only when it has exactly one entry equal to its default.
                    // Kinds with two or more entries are kept even if every value is the default,
                    // and kinds with no entries add nothing anyway.
                    if (boostsArray.Length == 1 && boostsArray.First().Value == pBoostValue)
                    {
                        continue;
                    }
                }
                boosts.AddRange(boostsArray);
            }

            return new ExtendedBoostList
            {
                Boosts = boosts
            };
        }

        public static int GetWatchRadius(this ISimpleBoostsBag boostsBag)
        {
            // The range boost is a ulong, and the int cast passes it on unchanged only while it
            // fits in an int.
            return (int)boostsBag.GetCurrentValue(BoostKind.WatchTowerRangeValue);
        }

        public static bool CheckQuestAutoCompleteFlag(this ISimpleBoostsBag boostsBag, DailyQuestKind questKind)
        {
            // A flag counts as set only when its boost value is exactly 1, so 0 or any other value
            // reads as off. An unknown quest kind also returns false.
            switch (questKind)
            {
                case DailyQuestKind.UserQuest:
                    return boostsBag.GetCurrentValue(BoostKind.AutoCompleteQuestsFlag) == 1UL;
                case DailyQuestKind.AllianceQuest:
                    return boostsBag.GetCurrentValue(BoostKind.AutoCompleteClanQuestsFlag) == 1UL;
                case DailyQuestKind.PremiumQuest:
                    return boostsBag.GetCurrentValue(BoostKind.AutoCompleteVipQuestsFlag) == 1UL;
                default:
                    return false;
            }
        }

        public static ulong GetTotalTroopAttack(this ISimpleBoostsBag boostsBag, IGameDataStorage gd, CombatUnitType unitType)
        {
            // The unit type's descriptor supplies the base attack before any boost is applied.
            ulong total = gd.GetDescriptorForCombatUnit(unitType).Attack;

            // The general unit boost is applied first and the kind-specific boost then applies to
            // that result, so the two compound. Example: base 100 with 100 gives 110, and an
            // archer boost of 200 then gives 110 + 22 = 132.
            total = IncreaseByPercent(boostsBag, total, BoostKind.UnitsAttackPercent);

            // Kinds not listed in the switch receive only the general boost.
            switch (unitType.Kind)
            {
                case CombatUnitKind.Archers: total = IncreaseByPercent(boostsBag, total, BoostKind.ArchersAttackPercent); break;
                case CombatUnitKind.Beasts: total = IncreaseByPercent(boostsBag, total, BoostKind.BeastsAttackPercent); break;
                case CombatUnitKind.Cavalry: total = IncreaseByPercent(boostsBag, total, BoostKind.CavalryAttackPercent); break;
                case CombatUnitKind.Infantry: total = IncreaseByPercent(boostsBag, total, BoostKind.InfantryAttackPercent); break;
                case CombatUnitKind.Siege: total = IncreaseByPercent(boostsBag, total, BoostKind.SiegeAttackPercent); break;
                case CombatUnitKind.Spies: total = IncreaseByPercent(boostsBag, total, BoostKind.SpiesAttackPercent); break;
            }

            return total;
        }

        /// <summary>
        /// Defence follows the same two-step compounding as attack, using the defence boost kinds.
        /// </summary>
        public static ulong GetTotalTroopDefense(this ISimpleBoostsBag boostsBag, IGameDataStorage gd, CombatUnitType unitType)
        {
            ulong total = gd.GetDescriptorForCombatUnit(unitType).Defence;

            total = IncreaseByPercent(boostsBag, total, BoostKind.UnitsDefencePercent);

            switch (unitType.Kind)
            {
                case CombatUnitKind.Archers: total = IncreaseByPercent(boostsBag, total, BoostKind.ArchersDefencePercent); break;
                case CombatUnitKind.Beasts: total = IncreaseByPercent(boostsBag, total, BoostKind.BeastsDefencePercent); break;
                case CombatUnitKind.Cavalry: total = IncreaseByPercent(boostsBag, total, BoostKind.CavalryDefencePercent); break;
                case CombatUnitKind.Infantry: total = IncreaseByPercent(boostsBag, total, BoostKind.InfantryDefencePercent); break;
                case CombatUnitKind.Siege: total = IncreaseByPercent(boostsBag, total, BoostKind.SiegeDefencePercent); break;
                case CombatUnitKind.Spies: total = IncreaseByPercent(boostsBag, total, BoostKind.SpiesDefencePercent); break;
            }

            return total;
        }

        public static ulong GetTotalTroopHealth(this ISimpleBoostsBag boostsBag, IGameDataStorage gd, CombatUnitType unitType)
        {
            // Health has no kind-specific step, only the general unit health boost.
            ulong total = gd.GetDescriptorForCombatUnit(unitType).Health;

            return IncreaseByPercent(boostsBag, total, BoostKind.UnitsHealthPercent);
        }

        public static ulong GetMinimalAmountOfTroopsToStartJointAttackImmediately(this ISimpleBoostsBag boostsBag)
        {
            // A quarter of the joint-attack troop value, truncated toward zero: a value of 10
            // gives 2.
            return (ulong)(boostsBag.GetCurrentValue(BoostKind.TroopsInJointAttackValue) * 0.25);
        }

        public static bool IsShieldOn(this ISimpleBoostsBag boostBag)
        {
            // The shield counts as on only when the flag boost equals exactly 1.
            return boostBag.GetCurrentValue(BoostKind.AttackImmuneFlag) == 1UL;
        }
        
        public static double GetHeroEnergyRegenerationPerMinute(this ISimpleBoostsBag boostsBag, IGameDataStorage gd)
        {
            // The game constants' base rate is used when nonzero, and zero falls back to the
            // built-in GDConsts value. Only then is the regeneration boost applied, in double so
            // fractional rates stay intact.
            double ret = gd.GetGameConsts().HeroEnergyRegenerationPerMinuteBase != 0 ? gd.GetGameConsts().HeroEnergyRegenerationPerMinuteBase : GDConsts.HeroEnergyRegenerationPerMinuteBase;
            return IncreaseByPercent(boostsBag, ret, BoostKind.HeroEnergyRegenerationPercent);
        }

        /// <summary>
        /// Sums values across all given lists so the result holds one entry per boost kind. Entry
        /// order is whatever the dictionary enumerates, and no input lists gives an empty list.
        /// </summary>
        public static SimpleBoostsList MergeBoostsLists(params SimpleBoostsList[] boostLists)
        {
            var boostValueByBoostKind = new Dictionary<BoostKind, ulong>();

            foreach (var boostsList in boostLists)
            {
                foreach (var boost in boostsList.Boosts)
                {
                    // A kind seen for the first time is seeded with 0 so the += below has a key to
                    // add to.
                    if (!boostValueByBoostKind.ContainsKey(boost.Kind))
                    {
                        boostValueByBoostKind[boost.Kind] = 0;
                    }

                    boostValueByBoostKind[boost.Kind] += boost.Value;
                }
            }

            return new SimpleBoostsList()
            {
                Boosts = boostValueByBoostKind.Select(
                    x => new SimpleBoostValue
                    {
                        Kind = x.Key,
                        Value = x.Value
                    }).ToList()
            };
        }

        /// <summary>
        /// Same merge for provider-tagged boosts, keyed on the whole BoostWithProvider. Two entries
        /// combine only when that type's equality considers them the same key.
        /// </summary>
        public static ExtendedBoostList MergeBoostsLists(params ExtendedBoostList[] boostLists)
        {
            var boostValueByBoostKind = new Dictionary<BoostWithProvider, ulong>();

            foreach (var boostsList in boostLists)
            {
                foreach (var boost in boostsList.Boosts)
                {
                    if (!boostValueByBoostKind.ContainsKey(boost.BoostWithProvider))
                    {
                        boostValueByBoostKind[boost.BoostWithProvider] = 0;
                    }

                    boostValueByBoostKind[boost.BoostWithProvider] += boost.Value;
                }
            }

            return new ExtendedBoostList()
            {
                Boosts = boostValueByBoostKind.Select(
                    x => new BoostValueWithProvider
                    {
                        BoostWithProvider = x.Key,
                        Value = x.Value
                    }).ToList()
            };
        }

        /// <summary>
        /// Takes loose boost values instead of lists and sums them per kind in the same way, so
        /// repeated kinds collapse into one entry.
        /// </summary>
        public static SimpleBoostsList MergeBoostsLists(params SimpleBoostValue[] boostLists)
        {
            var boostValueByBoostKind = new Dictionary<BoostKind, ulong>();

            foreach (var boost in boostLists)
            {
                if (!boostValueByBoostKind.ContainsKey(boost.Kind))
                {
                    boostValueByBoostKind[boost.Kind] = 0;
                }

                boostValueByBoostKind[boost.Kind] += boost.Value;
            }


            return new SimpleBoostsList()
            {
                Boosts = boostValueByBoostKind.Select(
                    x => new SimpleBoostValue
                    {
                        Kind = x.Key,
                        Value = x.Value
                    }).ToList()
            };
        }

        public static ExtendedBoostList GetCityAppliableToAllBoosts(this ExtendedBoostList me)
        {
            // Only wall defence percent entries are kept, with every provider's entry of that kind
            // preserved rather than merged.
            var boostLists = me.Boosts.Where(x => x.BoostWithProvider.BoostKind == BoostKind.WallDefencePercent).ToList();
            return new ExtendedBoostList { Boosts = boostLists };
        }
    }//BoostBagEx

    /// <summary>
    /// Base for enum-like classes whose instances carry an id plus localization keys for a name and
    /// a description. Equality is object identity, so two instances with the same id are still
    /// unequal, although they share a hash code.
    /// </summary>
    public abstract class LocalizableEnumPattern<T>
    {
        private readonly T _id;
        private readonly string _nameKey;
        private readonly string _descriptionKey;

        protected LocalizableEnumPattern(T id, string nameKey, string descriptionKey)
        {
            _id = id;
            _descriptionKey = descriptionKey;
            _nameKey = nameKey;
        }

        public T Id
        {
            get { return _id; }
        }

        public string NameKey
        {
            get { return _nameKey; }
        }

        public string DescriptionKey
        {
            get { return _descriptionKey; }
        }

        public static bool operator ==(LocalizableEnumPattern<T> p1, LocalizableEnumPattern<T> p2)
        {
            // Identity comparison: two nulls are equal, and null against an instance is not.
            return ReferenceEquals(p1, p2);
        }
        public static bool operator !=(LocalizableEnumPattern<T> p1, LocalizableEnumPattern<T> p2)
        {
            // Static Equals returns true for the same reference, false when exactly one side is
            // null, and otherwise calls the sealed Equals below. The result is therefore the exact
            // negation of ==.
            return !Equals(p1, p2);
        }

        /// <summary>
        /// Sealing Equals and GetHashCode stops subclasses from replacing identity equality with
        /// value equality.
        /// </summary>
        [DebuggerStepThrough]
        public sealed override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj);
        }

        [DebuggerStepThrough]
        public sealed override int GetHashCode()
        {
            // The hash is taken from the id, which stays consistent with identity equality because
            // equal references always share an id.
            return _id.GetHashCode();
        }

        public override string ToString()
        {
            // Shows the id and the name key, not the description key.
            return string.Format("Id: {0}, Name: {1}", _id, _nameKey);
        }
    }
}
