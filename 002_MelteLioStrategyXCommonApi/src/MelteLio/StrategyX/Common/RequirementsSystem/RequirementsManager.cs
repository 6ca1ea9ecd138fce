/*
 * Checks whether the player can start training troops or beasts, a building or research level, a
 * heal, a resurrection or a hero talent, and works out its price. Each public Validate method
 * builds a fresh RequirementsCollector and feeds it the game-data descriptor, a boosted time, a
 * gold total and a per-resource cost function. It then adds queue and beast-capacity checks and
 * calls FinalizeInventoryRequirements last, so merged resource totals are checked against the
 * inventory and the gold option is settled. The collector's lists and price go straight into a
 * ValidationResult, whose requirement classes are dispatched through IRequirementVisitor.
 */
using JetBrains.Annotations;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResearchSystem;
using MelteLio.StrategyX.Common.RequirementsSystem;
using MelteLio.StrategyX.Common.RequirementsSystem.MarchRequirements;
using MelteLio.StrategyX.Common.ResourceSystem;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace MelteLio.StrategyX.Common.RequirementsSystem
{
    /// <summary>
    /// Holds only the services the collectors and checks read; all fields are readonly and no
    /// per-call state is kept here.
    /// </summary>
    public class RequirementsManager
    {
        private readonly ISimpleBoostsBag _boostsBag;
        private readonly IHeroTalentsManager _heroTalentsManager;
        private readonly IUserArmyManager _userArmyManager;
        private readonly CityManager _cityManager;
        private readonly IInventory _inventory;
        private readonly IResearchManager _researchManager;
        private readonly IGameDataStorage _gameDataStorage;

        public RequirementsManager(IInventory inventory, CityManager cityManager, IUserArmyManager userArmyManager,
            IResearchManager researchManager, IGameDataStorage gameDataStorage, ISimpleBoostsBag boostsBag, IHeroTalentsManager heroTalentsManager)
        {
            _inventory = inventory;
            _cityManager = cityManager;
            _userArmyManager = userArmyManager;
            _researchManager = researchManager;
            _gameDataStorage = gameDataStorage;
            _boostsBag = boostsBag;
            _heroTalentsManager = heroTalentsManager;
        }

        /// <summary>
        /// Prices training troopsToTrain non-beast units: gold and time scale with the count, and
        /// time is cut by the train speed boost. Each resource is multiplied by the count and then
        /// cut by the unit's cost-reduce boost; for example, a cost of 20 per unit with 10 troops
        /// gives 200 before the boost.
        /// </summary>
        public ValidationResult ValidateCombatUnitRequirement(CombatUnitType unitType, ulong troopsToTrain, LocalTicks currentTicks)
        {
            // Only checked in debug builds; beasts go through ValidateBeastsUnitRequirement, which
            // also enforces the beast capacity.
            Debug.Assert(unitType.Kind != CombatUnitKind.Beasts);
            var descriptor = _gameDataStorage.GetDescriptorForCombatUnit(unitType);
            var collector = new RequirementsCollector(_researchManager, _inventory, _cityManager, _heroTalentsManager, false);
            var goldPrice = descriptor.Gold * troopsToTrain;
            // Despite its name this is the boosted training time, passed to Collect as the time
            // cost.
            ulong resourceBoost = _boostsBag.DecreaseByPercent(descriptor.TimeInSecs * troopsToTrain, BoostKind.TrainSpeedPercent);
            // Looks up the cost-reduction boost by unit name; the lambda below applies it to each
            // resource total after multiplying by the troop count.
            BoostKind unitBoost = GDConsts.UnitToCostReduceMap[unitType.Name];
            collector.Collect(descriptor, goldPrice, resourceBoost, resource => _boostsBag.DecreaseByPercent(resource * troopsToTrain, unitBoost));
            // A busy train queue fails the empty-queue requirement but keeps the gold option open,
            // since AddFailedWoGold does not clear CanBuildForGold.
            if (!_userArmyManager.IsTrainQueueEmpty())
            {
                collector.AddFailedWoGold(new TroopTrainQueueIsEmptyRequirement());
            }
            // Must run after every requirement is added, so that merged resource totals, not
            // single entries, are compared with the inventory.
            collector.FinalizeInventoryRequirements(currentTicks);
            return new ValidationResult(collector.TimeInSecs, collector.AllRequirements, collector.FailedRequirements, collector.ResourcePrice, collector.GoldPrice, collector.CanBuildForGold);
        }

        public ValidationResult ValidateBeastsUnitRequirement(CombatUnitType unitType, ulong troopsToTrain, LocalTicks currentTicks)
        {
            Debug.Assert(unitType.Kind == CombatUnitKind.Beasts);
            var descriptor = _gameDataStorage.GetDescriptorForCombatUnit(unitType);
            var collector = new RequirementsCollector(_researchManager, _inventory, _cityManager, _heroTalentsManager, false);
            var goldPrice = descriptor.Gold * troopsToTrain;
            ulong resourceBoost = _boostsBag.DecreaseByPercent(descriptor.TimeInSecs * troopsToTrain, BoostKind.TrainSpeedPercent);
            var unitBoost = GDConsts.UnitToCostReduceMap[unitType.Name];
            collector.Collect(descriptor, goldPrice, resourceBoost, resource => _boostsBag.DecreaseByPercent(resource * troopsToTrain, unitBoost));
            if (!_userArmyManager.IsBeastsTrainQueueEmpty())
            {
                collector.AddFailedWoGold(new BeastsTrainQueueIsEmptyRequirement());
            }
            // Beast capacity counts descriptor size, not heads: 5 beasts of size 3 add 15.
            ulong sizeToAdd = troopsToTrain * descriptor.Size;

            CheckBeastsCount(sizeToAdd, collector);
            collector.FinalizeInventoryRequirements(currentTicks);
            return new ValidationResult(collector.TimeInSecs, collector.AllRequirements, collector.FailedRequirements, collector.ResourcePrice, collector.GoldPrice, collector.CanBuildForGold);
        }

        /// <summary>
        /// Adds up the size of every beast the player has, whether training, in the city, healing
        /// or outside it. It fails through AddFailedAlways, which also rules out gold, when adding
        /// sizeToAdd would pass the BeastsMaxAliveNumberValue boost. With a limit of 100 and 90
        /// present, adding 10 passes and 11 fails.
        /// </summary>
        private void CheckBeastsCount(ulong sizeToAdd, RequirementsCollector collector)
        {
            var userArmyState = _userArmyManager.UserArmy;
            // Non-beast troops are filtered out so regular units never count toward the limit;
            // each entry's size comes from its own unit descriptor.
            var currentSize = (ulong)(userArmyState.TrainQueue
                .Concat(userArmyState.BeastsTrainQueue)
                .Concat(userArmyState.CityTroops)
                .Concat(userArmyState.HealingQueue)
                .Concat(userArmyState.OutOfCityTroops)
                .Where(troop => troop.CombatUnitType.Kind == CombatUnitKind.Beasts)
                .Sum(troop => (long)(troop.Amount * _gameDataStorage.GetDescriptorForCombatUnit(troop.CombatUnitType).Size))
                );
            var maxSize = _boostsBag.GetCurrentValue(BoostKind.BeastsMaxAliveNumberValue);

            if (currentSize + sizeToAdd > maxSize)
            {
                collector.AddFailedAlways(new BeastsMaximumAliveRequirement());
            }
        }

        public ValidationResult ValidateBuildingRequirements(BuildingType buildingType, int level, LocalTicks currentTicks)
        {
            var descriptor = _gameDataStorage.GetDescriptorForBuilding(buildingType, level);
            var collector = new RequirementsCollector(_researchManager, _inventory, _cityManager, _heroTalentsManager, false);
            // Only the build time is boosted; resources pass through unchanged via the identity
            // lambda, and gold comes straight from the descriptor.
            ulong resourceBreak = _boostsBag.DecreaseByPercent(descriptor.TimeInSecs, BoostKind.BuildingSpeedPercent);
            collector.Collect(descriptor, descriptor.Gold, resourceBreak, resource => resource);
            // A busy build queue fails without blocking the gold option.
            if (!_cityManager.CheckQueueIsEmpty())
            {
                collector.AddFailedWoGold(new BuildQueueIsEmptyRequirement());
            }
            collector.FinalizeInventoryRequirements(currentTicks);
            return new ValidationResult(collector.TimeInSecs, collector.AllRequirements, collector.FailedRequirements,
                collector.ResourcePrice, collector.GoldPrice, collector.CanBuildForGold);
        }

        public ValidationResult ValidateResearchRequirement(string researchId, int level, LocalTicks currentTicks)
        {
            var descriptor = _gameDataStorage.GetDescriptorForResearch(researchId, level);
            var collector = new RequirementsCollector(_researchManager, _inventory, _cityManager, _heroTalentsManager, false);
            var resourceBreak = _boostsBag.DecreaseByPercent(descriptor.TimeInSecs, BoostKind.ResearchSpeedPercent);
            collector.Collect(descriptor, descriptor.Gold, resourceBreak, resource => resource);
            if (!_researchManager.CheckQueueIsEmpty())
            {
                collector.AddFailedWoGold(new ResearchQueueIsEmptyRequirement());

                // When the busy queue holds this same research, gold cannot be used to start it,
                // so CanBuildForGold is cleared.
                var researchState = _researchManager.GetCurrentResearchState(researchId);
                if (researchState == ResearchState.ResearchUpgrading)
                {
                    collector.CanBuildForGold = false;
                }
            }

            collector.FinalizeInventoryRequirements(currentTicks);
            return new ValidationResult(collector.TimeInSecs, collector.AllRequirements, collector.FailedRequirements,
                collector.ResourcePrice, collector.GoldPrice, collector.CanBuildForGold);
        }

        /// <summary>
        /// Heal cost is 60 percent of the units' resource and gold prices. Heal time is a share of
        /// unit training time that starts at 60 percent and is lowered by the heal time boost;
        /// building, research and talent prerequisites are skipped.
        /// </summary>
        public ValidationResult ValidateCombatUnitRequirementForHeal(List<Troop> unitsForHeal, LocalTicks currentTicks)
        {
            return ValidateWithCostReduce(unitsForHeal, 60, _boostsBag.DecreaseByPercent(60, BoostKind.HealTimePercent), currentTicks, shouldSkipNonResourceRequirements: true, additionalCheck: collector =>
            {
                // The busy heal queue is reported with HeroTrainQueueIsEmptyRequirement and keeps
                // the gold option.
                if (!_userArmyManager.IsHealQueueEmpty())
                {
                    collector.AddFailedWoGold(new HeroTrainQueueIsEmptyRequirement());
                }
            });
        }

        /// <summary>
        /// Resurrection costs 60 percent, lowered by the resurrection cost boost, and takes no time
        /// because zero time percents make every per-unit time zero.
        /// </summary>
        public ValidationResult ValidateCombatUnitRequirementForResurrect(List<Troop> unitsForRessurection, LocalTicks currentTicks)
        {
            return ValidateWithCostReduce(unitsForRessurection, _boostsBag.DecreaseByPercent(60, BoostKind.RessurectionCostPercent), 0, currentTicks, shouldSkipNonResourceRequirements: true);
        }

        /// <summary>
        /// Sums per-troop time, gold and resources into one collector. сostActionPercents scales
        /// resources per troop and scales the gold total once at the end; healTimePercents is the
        /// share of training time charged, and 0 means no time at all.
        /// </summary>
        private ValidationResult ValidateWithCostReduce([NotNull, ItemNotNull] List<Troop> unitsForHeal, ulong сostActionPercents, ulong healTimePercents, LocalTicks currentTicks, bool shouldSkipNonResourceRequirements, Action<RequirementsCollector> additionalCheck = null)
        {
            var collector = new RequirementsCollector(_researchManager, _inventory, _cityManager, _heroTalentsManager, shouldSkipNonResourceRequirements);
            ulong sizeToAdd = 0UL;
            ulong amount = 0;
            foreach (var units in unitsForHeal)
            {
                amount += units.Amount;
                var descriptor = _gameDataStorage.GetDescriptorForCombatUnit(units.CombatUnitType);
                var goldPrice = descriptor.Gold * units.Amount;
                // For 10 seconds per unit at 60 percent for 5 units: 10*60/100 = 6, times 5 = 30
                // seconds before the healing speed boost. The division comes before multiplying by
                // the amount, so it truncates per unit.
                ulong healTimeBoost =
                    healTimePercents == 0UL
                    ? 0UL
                    : _boostsBag.DecreaseByPercent(descriptor.TimeInSecs * healTimePercents / 100 * units.Amount, BoostKind.UnitsHealingSpeedPercent);
                collector.Collect(descriptor, goldPrice, healTimeBoost, resource =>
                {
                    // For 50 of a resource per unit, 3 units and 60 percent: 50*3*60/100 = 90.
                    return (resource * units.Amount * сostActionPercents) / 100;
                });
                if (units.CombatUnitType.Kind == CombatUnitKind.Beasts)
                {
                    sizeToAdd += units.Amount * descriptor.Size;
                }
            }

            // Runs the capacity check only when the list contains beasts.
            if (sizeToAdd != 0)
                CheckBeastsCount(sizeToAdd, collector);

            // Collect added unscaled gold for each troop, so the percent is applied once to the
            // total here. A total that rounds down to 0 with troops present is charged 1: 1 gold
            // at 60 percent becomes 1, not 0. An empty list keeps a price of 0.
            collector.GoldPrice = collector.GoldPrice * сostActionPercents / 100;
            if (collector.GoldPrice == 0 && amount != 0)
                collector.GoldPrice = 1;

            additionalCheck?.Invoke(collector);

            // Runs after the gold is scaled, so the player's gold is compared with the price
            // actually charged, and after additionalCheck so its failures are included.
            collector.FinalizeInventoryRequirements(currentTicks);
            return new ValidationResult(collector.TimeInSecs, collector.AllRequirements, collector.FailedRequirements, collector.ResourcePrice, collector.GoldPrice, collector.CanBuildForGold);
        }

        /// <summary>
        /// Talents cost only resources and tracked prerequisites; time and gold are zero, and the
        /// result always reports the gold option as unavailable.
        /// </summary>
        public ValidationResult ValidateTalentRequirements(string talentId, LocalTicks currentTicks)
        {
            var descriptor = _gameDataStorage.GetDescriptorForTalent(talentId);
            var collector = new RequirementsCollector(_researchManager, _inventory, _cityManager, _heroTalentsManager, false);
            collector.Collect(descriptor, 0, 0, resource => resource);
            collector.FinalizeInventoryRequirements(currentTicks);
            return new ValidationResult(0, collector.AllRequirements, collector.FailedRequirements, collector.ResourcePrice, 0, false);
        }

        /// <summary>
        /// Accumulates time, gold, resource prices and failed requirements for one validation call.
        /// Only the AddFailed methods write to AllRequirements; building, research, talent and
        /// inventory shortfalls go only to FailedRequirements.
        /// </summary>
        private class RequirementsCollector
        {
            private readonly IResearchManager _researchManager;
            private readonly IInventory _inventory;
            private readonly ICityManager _cityManager;
            private readonly IHeroTalentsManager _talentsManager;

            public ulong TimeInSecs;
            public ulong GoldPrice;
            /// <summary>
            /// When set, building, research and talent prerequisites are ignored while resource
            /// costs are still collected; heal and resurrection use this.
            /// </summary>
            private readonly bool _shouldSkipNonResourceRequirements = false;

            public readonly List<IRequirement> AllRequirements = new List<IRequirement>();
            public readonly List<IRequirement> FailedRequirements = new List<IRequirement>();
            public readonly LootBag ResourcePrice = new LootBag();
            /// <summary>
            /// Starts true. It is cleared by AddFailedAlways, by unmet building, research or talent
            /// prerequisites and by the research-in-progress case, then narrowed again in
            /// FinalizeInventoryRequirements.
            /// </summary>
            public bool CanBuildForGold = true;

            public RequirementsCollector(IResearchManager researchManager, IInventory inventory, ICityManager cityManager,
                IHeroTalentsManager talentsManager, bool shouldSkipNonResourceRequirements)
            {
                _researchManager = researchManager;
                _inventory = inventory;
                _cityManager = cityManager;
                _talentsManager = talentsManager;
                _shouldSkipNonResourceRequirements = shouldSkipNonResourceRequirements;
            }

            /// <summary>
            /// For failures that gold can get past, such as a busy queue: they are recorded, but
            /// CanBuildForGold is left as it is.
            /// </summary>
            public void AddFailedWoGold(IRequirement requirement)
            {
                AllRequirements.Add(requirement);
                FailedRequirements.Add(requirement);
            }

            /// <summary>
            /// For failures gold cannot get past, such as the beast limit.
            /// </summary>
            public void AddFailedAlways(IRequirement requirement)
            {
                AllRequirements.Add(requirement);
                FailedRequirements.Add(requirement);
                CanBuildForGold = false;
            }


            public void AddResearchRequirement(string researchId, int level)
            {
                if (_shouldSkipNonResourceRequirements)
                    return;

                if (!_researchManager.IsResearchFinished(researchId, level))
                {
                    FailedRequirements.Add(new ResearchRequirement(researchId, level));
                    CanBuildForGold = false;
                }
            }

            public void AddHeroTalentRequirement(string talentId, int level)
            {
                if (_shouldSkipNonResourceRequirements)
                    return;

                if (_talentsManager.GetCurrentTalentLevel(talentId) < level)
                {
                    FailedRequirements.Add(new TalentRequirement(talentId, level));
                    CanBuildForGold = false;
                }
            }

            /// <summary>
            /// Entries are only appended here, so one item can appear several times until
            /// FinalizeInventoryRequirements merges them; the stock is not checked yet.
            /// </summary>
            public void AddInventoryRequirement(string inventoryId, ulong requiredResources)
            {
                var item = new InventoryItem
                {
                    Itemid = inventoryId,
                    Count = requiredResources
                };
                ResourcePrice.Append(item);
            }

            public void AddBuildingRequirement(BuildingType buildingType, int level)
            {
                if (_shouldSkipNonResourceRequirements)
                    return;

                if (_cityManager.GetEffectiveLevelOfBuilding(buildingType) < level)
                {
                    FailedRequirements.Add(new BuildingRequirement(buildingType, level));
                    CanBuildForGold = false;
                }
            }

            /// <summary>
            /// Adds time and gold first, then dispatches each descriptor requirement by type;
            /// resourceBoost maps the descriptor's per-entry count to the charged amount. An
            /// unknown type throws ArgumentOutOfRangeException after time and gold were already
            /// added.
            /// </summary>
            public void Collect(IRequirementsProvider descriptor, ulong goldPrice, ulong timeCost, Func<ulong, ulong> resourceBoost)
            {
                AddTime(timeCost);
                AddGold(goldPrice);

                foreach (var requirement in descriptor.Requirements)
                {
                    switch (requirement.RequirementType)
                    {
                        case RequirementType.InventoryRequirement:
                            ulong cost = resourceBoost(requirement.InventoryCount);
                            AddInventoryRequirement(requirement.InventoryId, cost);
                            break;
                        case RequirementType.BuildingRequirement:
                            AddBuildingRequirement(requirement.Building.BuildingType, requirement.Building.Level);
                            break;
                        case RequirementType.ResearchRequirement:
                            AddResearchRequirement(requirement.ResearchRequirement.ResearchId, requirement.ResearchRequirement.Level);
                            break;
                        case RequirementType.HeroTalentRequirements:
                            AddHeroTalentRequirement(requirement.TalentRequirements.TalentId, requirement.TalentRequirements.Level);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }

            /// <summary>
            /// Call once and last: a second call would append the inventory shortfalls again.
            /// </summary>
            public void FinalizeInventoryRequirements(LocalTicks currentTicks)
            {
                // Merges entries by item id, so wood 100 and wood 50 become wood 150 and the
                // inventory check sees the full need.
                ResourcePrice.Items = new List<InventoryItem>(
                    from item in ResourcePrice.Items
                    group item by item.Itemid
                    into items
                    select new InventoryItem
                    {
                        Itemid = items.Key,
                        Count = (ulong)items.Sum(item => (long)item.Count)
                    });

                foreach (var item in ResourcePrice.Items)
                {
                    var userCount = _inventory.Get(item.Itemid, currentTicks);
                    if (item.Count > userCount)
                    {
                        // Each shortfall is recorded with the full required count, not the missing
                        // difference.
                        FailedRequirements.Add(new InventoryItemRequirement(item.Itemid, item.Count));
                    }
                }

                // Gold stays an option only when nothing cleared it, the price is nonzero and the
                // player's gold at currentTicks covers it; a zero price, as for talents, always
                // rules it out.
                CanBuildForGold = CanBuildForGold &&
                                  GoldPrice != 0 &&
                                  !(_inventory.Get(ItemIds.Gold.Str, currentTicks) < GoldPrice);
            }

            public void AddTime(ulong timeInSecs)
            {
                TimeInSecs += timeInSecs;
            }

            public void AddGold(ulong gold)
            {
                GoldPrice += gold;
            }
        }
    }

    /// <summary>
    /// Failure marker for a busy research queue; it carries no data and only dispatches to the
    /// visitor.
    /// </summary>
    public class ResearchQueueIsEmptyRequirement : IRequirement
    {
        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitResearchQueueIsEmptyRequirement(this);
        }
    }

    public class ResearchRequirement : IRequirement, IRequiredForGold
    {
        public string ResearchId { get; }
        public int Level { get; }

        public ResearchRequirement(string researchId, int level)
        {
            ResearchId = researchId;
            Level = level;
        }

        public override string ToString()
        {
            return $"ResearchType: {ResearchId}, Level: {Level}";
        }

        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitResearchRequirement(this);
        }
    }

    /// <summary>
    /// Unmet hero talent prerequisite, holding the required level.
    /// </summary>
    public class TalentRequirement : IRequirement
    {
        public string TalentId { get; }
        public int Level { get; }

        public TalentRequirement(string talentId, int level)
        {
            TalentId = talentId;
            Level = level;
        }

        public override string ToString()
        {
            return $"{nameof(TalentId)}: {TalentId}, {nameof(Level)}: {Level}";
        }

        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitHeroTalentRequirement(this);
        }
    }
    public class TroopTrainQueueIsEmptyRequirement : IRequirement
    {
        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitTroopTrainQueueIsEmptyRequirement(this);
        }
    }

    public class BeastsTrainQueueIsEmptyRequirement : IRequirement
    {
        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitBeastsTrainQueueIsEmptyRequirement(this);
        }
    }

    /// <summary>
    /// Failure marker added by CheckBeastsCount; it dispatches to the visitor's beast-limit method.
    /// </summary>
    public class BeastsMaximumAliveRequirement : IRequirement
    {
        public void Visit(IRequirementVisitor visitor, LocalTicks currentTicks)
        {
            visitor.VisitBeastsMaximumAliveRequirementRequirement(this);
        }
    }



    /// <summary>
    /// Wraps the collector's output; the constructor keeps references to the collector's lists and
    /// loot bag rather than copying them.
    /// </summary>
    public class ValidationResult
    {
        public ulong TimeInSecs { get; }
        public LootBag ResourcePrice { get; }
        public List<IRequirement> FailedRequirements { get; }
        public List<IRequirement> AllRequirements { get; }
        /// <summary>
        /// True when nothing failed; whether gold can be used is reported separately by
        /// AreGoldRequirementsSatisfied, which receives the collector's CanBuildForGold.
        /// </summary>
        public bool AreRequirementsSatisfied => FailedRequirements.Count == 0;

        public ulong GoldPrice { get; }
        public bool AreGoldRequirementsSatisfied { get; }

        public ValidationResult(ulong timeInSecs, List<IRequirement> allRequirements,
            List<IRequirement> failedRequirements, LootBag resourcePrice, ulong goldPrice, bool areGoldRequirementsSatisfied)
        {
            TimeInSecs = timeInSecs;
            AllRequirements = allRequirements;
            FailedRequirements = failedRequirements;
            ResourcePrice = resourcePrice;
            GoldPrice = goldPrice;
            AreGoldRequirementsSatisfied = areGoldRequirementsSatisfied;
        }
    }
}
