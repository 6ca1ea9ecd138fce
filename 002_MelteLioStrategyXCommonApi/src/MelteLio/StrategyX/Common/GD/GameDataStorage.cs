/*
 * Loads every static game-data table from an IExternalDataLoader once, inside the constructor, and
 * then answers read-only lookups for buildings, researches, combat units, monsters, quests, shops,
 * equipment, alliance roles and similar data. Each initialization step asks the loader for one
 * list and indexes it into dictionaries or lists keyed by id, level or kind. Some steps also
 * derive extra tables, such as cumulative quest thresholds, reversed unit-vs-unit modifiers and an
 * action-to-roles permission map. Getters that index a dictionary directly throw on an unknown
 * key. Getters built on TryGetValue or FirstOrDefault return null, zero or an empty list instead.
 * Several getters return the stored collection itself, so callers share it with the storage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.PushNotifications;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Utils;

namespace MelteLio.StrategyX.Common.GD
{
	public class GameDataStorage : IGameDataStorage
	{
		readonly Dictionary<BuildingType, BuildingDescriptor> 	_buildingDescriptorRaw = new Dictionary<BuildingType, BuildingDescriptor>();
		readonly Dictionary<BuildingWithLevel, BuildingLevelDescriptor> _buildingLevelDescriptorsRaw = new Dictionary<BuildingWithLevel, BuildingLevelDescriptor>();
		readonly Dictionary<CombatUnitType, CombatUnitDescriptor>				_combatUnitDescriptorsRaw = new Dictionary<CombatUnitType, CombatUnitDescriptor>();
		/// <summary>
		/// Research id to descriptor. It is filled with Add, so a research id that appears twice in
		/// the loader data throws during construction.
		/// </summary>
		readonly Dictionary<string, ResearchDescriptor>										_allResearches = new Dictionary<string, ResearchDescriptor>();
		readonly List<CombatUnitType> 																		_allCombatUnitTypes = new List<CombatUnitType>();
		/// <summary>
		/// Stays null until InitializeShops runs. It keeps the loader's order, which
		/// GetAllShopItems, the alliance-shop seeding and the point-price scans all read.
		/// </summary>
		List<ShopItemDescriptor>																					_shopsItems = null;
		readonly Dictionary<string, ShopItemDescriptor> 									_shopsItemsMap = new Dictionary<string, ShopItemDescriptor>();
		readonly Dictionary<string, BoosterDescriptor> 							      _boostItemsMap = new Dictionary<string, BoosterDescriptor>();
		readonly Dictionary<string, QuestDescriptor> 													 	_questsRaw = new Dictionary<string, QuestDescriptor>();
		readonly Dictionary<ResearchWithLevel, string>									  _researchQuestsDescriptors = new Dictionary<ResearchWithLevel, string>();
		/// <summary>
		/// Maps a building key to ascending pairs of quest id and cumulative trigger count.
		/// InitializeGameTasks explains how the running totals are built.
		/// </summary>
		readonly Dictionary<BuildingWithLevel, List<KeyValuePair<string, ulong>>> _buildingQuestsDescriptors = new Dictionary<BuildingWithLevel, List<KeyValuePair<string, ulong>>>();
		readonly Dictionary<string, List<KeyValuePair<string, ulong>>>						_unitQuestsDescriptors = new Dictionary<string, List<KeyValuePair<string, ulong>>>();
		readonly Dictionary<string, HeroTalentDescriptor> 				_heroTalentDescriptors = new Dictionary<string, HeroTalentDescriptor>();
		readonly Dictionary<MonsterWithLevel, MonsterDescriptor>	_monsters = new Dictionary<MonsterWithLevel, MonsterDescriptor>();
		/// <summary>
		/// Ids of researches whose first level grants a MonsterAttackLevelValue boost, in loader
		/// order. The entry at 0-based index i unlocks monster level i + 1.
		/// </summary>
		readonly List<string>																			_monsterUnlockResearches = new List<string>();
		readonly Dictionary<string, GemDescriptor> 								_gemsDescriptors = new Dictionary<string, GemDescriptor>();
		/// <summary>
		/// Flat map from each per-level gem id to its level descriptor, gathered from the Levels of
		/// every gem descriptor.
		/// </summary>
		readonly Dictionary<string, GemLevelDescriptor> 					_gemsByLevelDescriptors = new Dictionary<string, GemLevelDescriptor>();
		readonly Dictionary<string, MaterialDescriptor> 					_materialDescriptors = new Dictionary<string, MaterialDescriptor>();
		readonly Dictionary<string, CraftRecipeDescriptor> 				_craftRecipeDescriptors = new Dictionary<string, CraftRecipeDescriptor>();
		readonly Dictionary<string, EquipmentDescriptor> 					_equipmentDescriptors = new Dictionary<string, EquipmentDescriptor>();
		readonly Dictionary<string, EquipmentLevelDescriptor> 		_equipmentByLevelDescriptors = new Dictionary<string, EquipmentLevelDescriptor>();
		readonly Dictionary<string, SetDescriptor> 								_setsDescriptors = new Dictionary<string, SetDescriptor>();
		readonly Dictionary<string, SetLevelDescriptor> 					_setLevelDescriptors = new Dictionary<string, SetLevelDescriptor>();
		readonly List<VipLevelDescriptor> _vipLevels = new List<VipLevelDescriptor>();
		/// <summary>
		/// Maps a unit type's Name to the type, so a unit can be resolved from its string form in
		/// GetCombatUtitByName.
		/// </summary>
		readonly Dictionary<string, CombatUnitType> _allCombatUnitTypesByStr = new Dictionary<string, CombatUnitType>();
		Dictionary<string, LootContainerDescriptor> _lootContainers;
		List<HeroLevelDescriptor> _heroDescriptorsList;
		Dictionary<int, string> _monsterKinds;
		Dictionary<int, string> _npcMonsterKinds;
        List<UnitKindModificatorsDescriptor> _unitKindModificatorDescriptors;
        /// <summary>
        /// Attacker kind, then target kind, then modifier value. A missing pair reads as 0 in
        /// GetUnitVsUnitModificator.
        /// </summary>
        Dictionary<CombatUnitKind, Dictionary<CombatUnitKind, long>> _unitVsUnitModificators;
        /// <summary>
        /// The same modifiers viewed from the target's side with the sign flipped, one descriptor
        /// per target kind. GetUnitVulnerabilities reads it.
        /// </summary>
        List<UnitKindModificatorsDescriptor> _reverseUnitVsUnitModificators;
        readonly Dictionary<AllianceMemberRole, HashSet<AllianceManagementActionType>> _roles = new Dictionary<AllianceMemberRole, HashSet<AllianceManagementActionType>>();
        /// <summary>
        /// Inverse of _roles: for each action, the set of roles allowed to perform it. Both maps
        /// are built in the same pass.
        /// </summary>
        readonly Dictionary<AllianceManagementActionType, HashSet<AllianceMemberRole>> _invertedRoles = new Dictionary<AllianceManagementActionType, HashSet<AllianceMemberRole>>();
        readonly HashSet<BoostKind> _boostsThatDependsOnHeroPresence = new HashSet<BoostKind>();
		readonly Dictionary<string, DailyBonusDescriptor> _dailyBonusDescriptors = new Dictionary<string, DailyBonusDescriptor>();
		readonly Dictionary<int, AllianceHallKindDescriptor> _ahDescriptors = new Dictionary<int, AllianceHallKindDescriptor>();
		readonly List<HelpEntry> _helpEntries = new List<HelpEntry>();
		GameConstsProvider _consts;
		readonly Dictionary<ItemKind, List<YieldPlaceDescriptor>> _yieldPlaceDescriptors = new Dictionary<ItemKind, List<YieldPlaceDescriptor>>();
		readonly Dictionary<int, PushNotificationCategoryData> _pushesNotificationCategories = new Dictionary<int, PushNotificationCategoryData>();
		readonly Dictionary<int, RuinsChars> _ruinsChars = new Dictionary<int, RuinsChars>();
		readonly Dictionary<int, SatelliteEventDescriptor> _satelliteEventDescriptors = new Dictionary<int, SatelliteEventDescriptor>();
        /// <summary>
        /// Every satellite event descriptor grouped under its event type. Unlike the id map,
        /// repeated entries are all kept in the list.
        /// </summary>
        readonly Dictionary<SatelliteEventType, List<SatelliteEventDescriptor>> _satelliteEventDescriptorsByType = new Dictionary<SatelliteEventType, List<SatelliteEventDescriptor>>();
        readonly Dictionary<PriceTier, TierPriceData> _tierPrices = new Dictionary<PriceTier, TierPriceData>();
        readonly Dictionary<BoostKind, ulong> _predefinedBoosts = new Dictionary<BoostKind, ulong>();
        readonly List<HealingBonusData> _allHealingBonuses = new List<HealingBonusData>();
        readonly List<ChestSpinChars> _spinChars = new List<ChestSpinChars>();
        readonly List<BiomeDescriptor> _biomeDescriptors = new List<BiomeDescriptor>();
        readonly Dictionary<int, SatelliteDescriptor> _satelliteDescriptors = new Dictionary<int, SatelliteDescriptor>();

        /// <summary>
        /// The steps run in a fixed order, and later steps depend on earlier ones.
        /// SetInitialAllianceShopItems must stay after InitializeShops because it reads
        /// _shopsItems, which is null until then. The fields declared near the end of the class
        /// have initializers, and those run before this body, so they exist when the steps use
        /// them. Combat-unit and research lists are requested from the loader twice, once by each
        /// of the two steps that read them. Any step that throws, such as a level-sequence check,
        /// aborts construction.
        /// </summary>
        public GameDataStorage(IExternalDataLoader loader)
		{
			LoadAllCombatUnitTypes (loader);
			LoadAllResearchTypes (loader);
			InitializeBuildingsRequirements(loader);
			InitializeResearchRequirements (loader);
			InitializeCombatUnitRequirements(loader);
			InitializeLootContainerDescriptors (loader);
			InitializeMonstersDescriptors(loader);
			InitializeShops (loader);
			InitializeBoosters(loader);
			InitializeGameTasks (loader);
			InitializeHeroDescriptor (loader);
			InitializeHeroTalentDescriptor (loader);
			InitializeGemsDescriptors (loader);
			InitializeMaterialDescriptors(loader);
			InitializeCraftRecipeDescriptors(loader);
			InitializeEquipmentDescriptors(loader);
			InitializeEquipmentSetsDescriptors(loader);
			InitializeVipLevels(loader);
		    InitializeUnitKindModificators(loader);
		    InitializeAllianceRoles(loader);
			InitializeBoostMap(loader);
			InitializeGameConsts(loader);
			InitializeDailyBonusDescriptors(loader);
			InitializeAllinceBonusKindDescriptors (loader);
			InitializeHelpEntries (loader);
			InitializeYieldPlaces (loader);
			InitializePushNotificationCategories (loader);
			InitializeRuinsChars (loader);
			InitializeSatelliteEvents (loader);
		    InitializeTierPrices(loader);
		    InitPredefinedBoosts(loader);
		    IntializeBiomeDescriptors(loader);
		    InitializeHealingBonuses(loader);
		    InitializeChestSpinChars(loader);
		    InitializeSatelliteDescriptors(loader);
		    InitializeAllianceActionPontsList(loader);
            SetInitialAllianceShopItems();
		}

	    /// <summary>
	    /// Seeds the alliance shop with every shop item that has EnabledAllianceShop set. Basic
	    /// items are unlimited, and every other item is limited with a starting quantity of 0.
	    /// </summary>
	    void SetInitialAllianceShopItems()
	    {
            foreach (var shopItem in _shopsItems)
            {
                  if (shopItem.EnabledAllianceShop)
                {
                    _initialAllianceShopItems.Add(new ItemPresentInTheAllianceShop
                    {
                        ItemId = shopItem.Id,
                        LimitedQuantity = new LimitedQuantity
                        {
                            IsLimited = !shopItem.IsBasic,
                            Quantity = 0
                        },
                    });    
                }
            }
	    }

	    void InitializeAllianceActionPontsList(IExternalDataLoader loader)
	    {
	        // A null result leaves the list empty. In that case the reward getters below return 0
	        // and GetEarningLoyaltyPointsLimitations returns an empty list.
	        var allianceActionPointList = loader.LoadAllianceActionPoints();
            if (allianceActionPointList == null)
                return;

	        foreach (var item in allianceActionPointList)
	        {
                _allianceActionPointsList.Add(item);
	        }
        }

        void InitializeSatelliteDescriptors(IExternalDataLoader loader)
        {
            // Clearing first means a repeated call rebuilds the map from scratch instead of
            // merging with old entries.
            _satelliteDescriptors.Clear();

            var list = loader.LoadSatelliteDescriptors();
            if (list == null)
                return;

            foreach (var satelliteDescriptor in list)
            {
                // Keyed by Level. If two descriptors share a level, the later one replaces the
                // earlier one.
                _satelliteDescriptors[satelliteDescriptor.Level] = satelliteDescriptor;
            }
        }

        void IntializeBiomeDescriptors(IExternalDataLoader loader)
        {
            _biomeDescriptors.Clear();
            // There is no null check here, so the loader must return a list; AddRange throws on
            // null.
            _biomeDescriptors.AddRange(loader.LoadBiomeDescriptors());
            // The manager is built only after the list is filled, and it receives the same list
            // instance that GetBiomeDescriptors returns.
            BiomesManager = new BiomesManager(_biomeDescriptors);
        }

        void InitializeHealingBonuses(IExternalDataLoader loader)
        {
            var descriptors = loader.LoadHealingBonuses();
            // If nothing is loaded the list stays empty, and GetHealingBonusByLevel then returns
            // null for every level.
            if (descriptors == null || descriptors.Count == 0)
            {
                return;
            }

            foreach (var descriptor in descriptors)
            {
                _allHealingBonuses.Add(descriptor);
            }
        }

        void InitPredefinedBoosts(IExternalDataLoader loader)
        {
            var predefinedBoosts = loader.LoadPredefinedBoosts();
            if (predefinedBoosts == null)
                return;

            foreach (var simpleBoostValue in predefinedBoosts)
            {
                // Keyed by boost kind. A later entry of the same kind overwrites the earlier
                // value.
                _predefinedBoosts[simpleBoostValue.Kind] = simpleBoostValue.Value;
            }
        }

	    void InitializeTierPrices(IExternalDataLoader loader)
	    {
	        var tierPrices = loader.LoadStorePrices();
            if (tierPrices == null)
                return;

            foreach (var tierPriceData in tierPrices)
            {
                _tierPrices[tierPriceData.Tier] = tierPriceData;
            }
	    }

		void InitializePushNotificationCategories (IExternalDataLoader loader)
		{
			// The loader must return a non-null list here. Entries are keyed by their integer
			// PushNotificationKind, which is why the getter casts the enum to int.
			foreach (var item in loader.LoadPushCategories()) {
				_pushesNotificationCategories [item.PushNotificationKind] = item;
			}
		}

		void InitializeRuinsChars (IExternalDataLoader loader)
		{
			List<RuinsChars> list = loader.LoadRuinChars ();
            if (list == null)
                return;

			foreach (var item in list) {
				// Dictionary.Add throws on a repeated level, so duplicate ruin levels abort
				// construction instead of silently overwriting.
				_ruinsChars.Add (item.Level, item);
			}
		}
		void InitializeSatelliteEvents(IExternalDataLoader loader)
        {
            var satelliteEventDescriptors = loader.LoadSatelliteEventDescriptors();
            if (satelliteEventDescriptors == null)
                return;

            foreach (var descriptor in satelliteEventDescriptors)
            {
                // Lookup by event id keeps only the last descriptor for a given id. The by-type
                // grouping below still records every entry.
                _satelliteEventDescriptors[descriptor.EventId] = descriptor;
                // The descriptor stores its type as a number, so it is cast to SatelliteEventType
                // to key the grouping.
                var eventType = (SatelliteEventType) descriptor.SatelliteEventType;
                if (!_satelliteEventDescriptorsByType.ContainsKey(eventType))
                {
                    _satelliteEventDescriptorsByType[eventType] = new List<SatelliteEventDescriptor>();
                }
                _satelliteEventDescriptorsByType[eventType].Add(descriptor);
            }
		}
		void InitializeDailyBonusDescriptors(IExternalDataLoader loader)
		{
			// Keyed by Id, with the last entry winning. GetTotalNumberOfDailyBonuses counts the
			// distinct ids kept here.
			foreach (var descriptor in loader.LoadDailyBonusDescriptors())
			{
		    	_dailyBonusDescriptors[descriptor.Id] = descriptor;
			}
		}
		void InitializeUnitKindModificators(IExternalDataLoader loader)
		{
		    // Kept as loaded, so GetUnitKindModificator returns these exact descriptor objects.
		    _unitKindModificatorDescriptors = loader.LoadUnitKindModificatorDescriptors();
		    _unitVsUnitModificators = new Dictionary<CombatUnitKind, Dictionary<CombatUnitKind, long>>();
		    var reverseUnitVsUnitModificators = new Dictionary<CombatUnitKind, Dictionary<CombatUnitKind, long>>();
		    foreach (var d in _unitKindModificatorDescriptors)
		    {
		        // ToDictionary throws if one descriptor lists the same target kind twice.
		        _unitVsUnitModificators[d.UnitKind] = d.Modificators.ToDictionary(x => x.Kind, x => x.Modificator);
                foreach (var modificator in d.Modificators)
                {
                    if(!reverseUnitVsUnitModificators.ContainsKey(modificator.Kind))
                    {
                        reverseUnitVsUnitModificators[modificator.Kind] = new Dictionary<CombatUnitKind, long>();
                    }

                    // Reverses direction and negates the value. For example, if Cavalry has +20
                    // against Archers, then Archers gets an entry for Cavalry of -20.
                    reverseUnitVsUnitModificators[modificator.Kind][d.UnitKind] = -modificator.Modificator;  
                }
		    }

		    // Turns the reversed dictionary back into descriptor form, with one descriptor per
		    // target kind that appears in any modifier list.
		    _reverseUnitVsUnitModificators = reverseUnitVsUnitModificators.Select(x => new UnitKindModificatorsDescriptor
		    {
                UnitKind = x.Key,
                Modificators = x.Value.Select(y => new UnitKindModificator
                {
                    Kind = y.Key,
                    Modificator = y.Value,
                }).ToList(),
            }).ToList();
		}
		void InitializeVipLevels(IExternalDataLoader loader)
		{
		    // VIP levels are stored in loader order. GetVipDescriptorByLevel treats list index 0
		    // as level 1, so the data must come sorted and gap-free.
		    _vipLevels.AddRange(loader.LoadVipLevelsDescriptors());
		}
		
        void InitializeAllianceRoles (IExternalDataLoader loader)
		{
			foreach (var role in loader.LoadAllianceRoles ()) 
			{
				AllianceMemberRole memberRole;
				// A role string that cannot be converted is logged and skipped, together with all
				// of its actions.
				if (!EnumUtils.TryConvertToEnum (role.MemberRole, AllianceMemberRole.UndefinedRole, out memberRole)) {
					CommonLogger.Instance.Error (string.Format ("Couldn't find convert {0} to proper AllianceMemberRole", role.MemberRole));
					continue;
				}
				// Assigns a fresh set, so if the same role appears again later, its forward set is
				// replaced by the later entry.
				_roles [memberRole] = new HashSet<AllianceManagementActionType> ();
				foreach (var allowedAction in role.AllowedAction) 
				{
					AllianceManagementActionType action;
					// An unknown action string is logged and skipped alone; the role's other
					// actions are still recorded.
					if (!EnumUtils.TryConvertToEnum (allowedAction, AllianceManagementActionType.NothingAllowed, out action)) {
						CommonLogger.Instance.Error (string.Format ("Couldn't find convert {0} to proper AllianceManagementActionType", allowedAction));
						continue;
					}
					_roles [memberRole].Add (action);
					
					HashSet<AllianceMemberRole> allowedRoles;
                    // Creates the inverse set for an action the first time that action is seen.
                    if (!_invertedRoles.TryGetValue(action, out allowedRoles))
                    {
						_invertedRoles[action] = new HashSet<AllianceMemberRole> ();
						allowedRoles = _invertedRoles [action];
					}

					if (!allowedRoles.Contains (memberRole))
						allowedRoles.Add (memberRole);
				}
			}
		}

		void InitializeBoostMap(IExternalDataLoader loader)
		{
			// Collects the boost kinds listed by the loader into a set that
			// CheckIfBoostReliesOnHeroPresence queries.
			foreach (var boostKind in loader.LoadHeroReliableBoosts ()) 
			{
				if (!_boostsThatDependsOnHeroPresence.Contains (boostKind))
					_boostsThatDependsOnHeroPresence.Add (boostKind);
			}
		}

		void InitializeMaterialDescriptors(IExternalDataLoader loader)
		{
            foreach (var model in loader.LoadMaterialDescriptors())
            {
                // Materials are keyed by CroppedId. GetMaterialDescriptor's parameter must
                // therefore be that cropped id.
                _materialDescriptors[model.CroppedId] = model;
            }
		}

		void InitializeCraftRecipeDescriptors(IExternalDataLoader loader)
		{
			foreach (var craftRecipe in loader.LoadCraftRecipeDescriptors ())
			{
			    // Skips recipes whose ingredient ids are all null or empty. All returns true on an
			    // empty collection, so a recipe with no ingredient ids is skipped as well.
			    if (craftRecipe.CroppedIngredientIds.All(x => x.IsNullOrEmpty()))
			        continue;

			    // Keyed by the cropped id of the equipment the recipe produces, with the last
			    // recipe winning.
			    _craftRecipeDescriptors [craftRecipe.EquipmentDescriptorCroppedId] = craftRecipe;
			}
		}

		void InitializeEquipmentDescriptors(IExternalDataLoader loader)
		{
			foreach (var equipment in loader.LoadEquipmentDescriptors ())
			{
			    if (equipment.Tier == 0)
			    {
			        continue; //filtering incomplete entities
			    }
				_equipmentDescriptors [equipment.CroppedId] = equipment;
				// Each level descriptor also goes into a flat map keyed by its own EquipmentId.
				// GetEquipmentLevelDescriptor can then resolve a leveled id without knowing its
				// parent.
				foreach (var desc in equipment.Levels)
				    _equipmentByLevelDescriptors [desc.EquipmentId] = desc;
			}
		}

		void InitializeEquipmentSetsDescriptors(IExternalDataLoader loader)
		{
			foreach (var descriptor in loader.LoadEquipmentSetsDescriptors ())
			{
				_setsDescriptors [descriptor.CroppedId] = descriptor;

				// As with gems and equipment, set levels go into a flat map keyed by SetId, in
				// addition to the per-set descriptor.
				foreach (var desc in descriptor.Levels) 
					_setLevelDescriptors [desc.SetId] = desc;
			}
		}

		void InitializeHeroTalentDescriptor(IExternalDataLoader loader)
		{
			foreach (var d in loader.LoadHeroTalentsDescriptors ()) {
				_heroTalentDescriptors [d.TalentId] = d;
			}
		}

		void InitializeGemsDescriptors(IExternalDataLoader loader)
		{
			foreach (var gemsDescriptor in loader.LoadGemsDescriptors ())
			{
				_gemsDescriptors [gemsDescriptor.CroppedId] = gemsDescriptor;
			
				foreach (var descriptor in gemsDescriptor.Levels) {
					_gemsByLevelDescriptors [descriptor.GemId] = descriptor;
				}
			}
		}
			
		void InitializeGameTasks(IExternalDataLoader loader)
		{
			var dailyTasksDescriptor = loader.LoadQuestsDescriptors ();
			// Sorts in place by QuestWeight before indexing. Every later pass here sees quests in
			// weight order, and GetAllQuests returns them in that order too.
			dailyTasksDescriptor.Sort ((x, y) => x.QuestWeight.CompareTo (y.QuestWeight));
			foreach (var descriptor in dailyTasksDescriptor) {
				_questsRaw [descriptor.Id] = descriptor;
			}

		    foreach (var resq in dailyTasksDescriptor.Where(x => x.TriggerAction == QuestTrigger.ResearchTrigger))
		    {
		        // Research-triggered quests are keyed by the research and level that trigger them.
		        // If several quests share one trigger, the last one in weight order wins.
		        _researchQuestsDescriptors[resq.TriggerTech] = resq.Id;
		    }

		    var buildingQuests = dailyTasksDescriptor.Where(x => x.TriggerAction == QuestTrigger.BuildTrigger)
		        .GroupBy(x => x.TriggerBuilding)
		        .ToArray();

		    foreach (var item in buildingQuests)
		    {
		        // Within one building key, quests are ordered by TriggerCount. Each stored value
		        // is the running total of TriggerCount up to that quest: counts 1, 2 and 3 are
		        // stored as 1, 3 and 6.
		        var ordered = item.OrderBy(x => x.TriggerCount).ToArray();
		        if (!ordered.Any())
		            continue;

		        if (!_buildingQuestsDescriptors.ContainsKey(item.Key))
                    _buildingQuestsDescriptors[item.Key] = new List<KeyValuePair<string, ulong>>();
		        _buildingQuestsDescriptors[item.Key].Add(new KeyValuePair<string, ulong>(ordered[0].Id, ordered[0].TriggerCount));
		        for (var i = 1; i < ordered.Length; ++i)
		        {
		            // Adds this quest's count to the previous stored total. Entry i - 1 exists
		            // because entries are appended in the same order as the loop index.
		            _buildingQuestsDescriptors[item.Key].Add(new KeyValuePair<string, ulong>(ordered[i].Id, ordered[i].TriggerCount + _buildingQuestsDescriptors[item.Key][i-1].Value));
		        }
		        
		    }

		    // Train-triggered quests go through the same cumulative grouping, keyed by
		    // TriggerUnitId instead of building.
		    var unitQuests = dailyTasksDescriptor.Where(x => x.TriggerAction == QuestTrigger.TrainTrigger)
		        .GroupBy(x => x.TriggerUnitId);

            foreach (var item in unitQuests)
            {
                var ordered = item.OrderBy(x => x.TriggerCount).ToArray();
                if (!ordered.Any())
                    continue;

                if (!_unitQuestsDescriptors.ContainsKey(item.Key))
                    _unitQuestsDescriptors[item.Key] = new List<KeyValuePair<string, ulong>>();
                _unitQuestsDescriptors[item.Key].Add(new KeyValuePair<string, ulong>(ordered[0].Id, ordered[0].TriggerCount));
                for (var i = 1; i < ordered.Length; ++i)
                {
                    _unitQuestsDescriptors[item.Key].Add(new KeyValuePair<string, ulong>(ordered[i].Id, ordered[i].TriggerCount + _unitQuestsDescriptors[item.Key][i - 1].Value));
                }

            }
		}

		private void LoadAllCombatUnitTypes(IExternalDataLoader loader)
		{
			// Collects unit types in loader order. GetAllCombatUtits and the barracks and
			// menagerie filters preserve this order.
			foreach (var combatUnitDescriptor in loader.LoadCombatUnitRequirements())
			{
				_allCombatUnitTypes.Add(combatUnitDescriptor.UnitType);
			}
		}

		private void LoadAllResearchTypes(IExternalDataLoader loader)
		{
			foreach (var researchDescriptor in loader.LoadResearchRequirements())
			{
				_allResearches.Add(researchDescriptor.ResearchId, researchDescriptor);

				// First() throws if a research has no levels. Only the first level's boosts decide
				// whether the research counts as a monster unlock.
				if (researchDescriptor.Levels.First().Boosts.Any(x => x.Kind == BoostKind.MonsterAttackLevelValue))
				{
					_monsterUnlockResearches.Add(researchDescriptor.ResearchId);
				}
			}
		}

		void InitializeShops(IExternalDataLoader loader)
		{
			// The loader must return a non-null list. The list is kept for ordered scans, and the
			// map below gives lookup by Id.
			_shopsItems = loader.LoadShopItemsDescriptors ();
			
			_shopsItems.ForEach(descriptor => {
				_shopsItemsMap[descriptor.Id] = descriptor;
			});
		}

		void InitializeBoosters(IExternalDataLoader loader)
		{
			List<BoosterDescriptor> boostersList = loader.LoadBoostItemsDescriptors ();

			// Boosters are keyed by Id, with a later entry replacing an earlier one. GetBooster
			// throws for an id not in the data.
			boostersList.ForEach (descriptor => {
				_boostItemsMap [descriptor.Id] = descriptor;
			});
		}

		void InitializeYieldPlaces(IExternalDataLoader loader)
		{
			foreach (var yieldPlace in loader.LoadYieldPlaceDescriptors ()) {
				// Yield places are grouped by the item kind parsed from their Resource string, not
				// by the raw string.
				var ik = new ItemId (yieldPlace.Resource).Kind;
				if (!_yieldPlaceDescriptors.ContainsKey (ik))
					_yieldPlaceDescriptors [ik] = new List<YieldPlaceDescriptor> ();
				_yieldPlaceDescriptors [ik].Add (yieldPlace);
			}
		}

		void InitializeHelpEntries(IExternalDataLoader loader)
		{
			foreach (var helpEntry in loader.LoadHelpEnties ()) {
				_helpEntries.Add (helpEntry);
			}
		}

		void InitializeChestSpinChars(IExternalDataLoader loader)
		{
			List<ChestSpinChars> chars = loader.LoadChestSpinChars ();
            if (chars == null)
                return;

			// Stored in SpinNumber order, so list index 0 holds the lowest spin number.
			foreach (var descriptor in chars.OrderBy(x => x.SpinNumber)) {
				// Replaces each descriptor's ProbabilityList with a copy sorted by RarityLevel.
				// The loaded objects are therefore changed in place.
				descriptor.ProbabilityList = descriptor.ProbabilityList.OrderBy(x => x.RarityLevel).ToList();
				_spinChars.Add (descriptor);
				
			}
		}

		void InitializeMonstersDescriptors(IExternalDataLoader loader)
		{
			List<MonsterDescriptor> monsterDescriptors = loader.LoadMonsterDescriptors();
			Dictionary<int, string> monsterKinds = new Dictionary<int, string>();
			Dictionary<int, string> npcMonsterKinds = new Dictionary<int, string>();
			foreach (var monsterDescriptor in monsterDescriptors)
			{
				// Monsters are keyed by kind id and level together, so every level of a kind needs
				// its own descriptor.
				_monsters[new MonsterWithLevel(monsterDescriptor.MonsterKindId, monsterDescriptor.Level)] = monsterDescriptor;
				// Each kind id goes into the NPC map or the regular map according to the IsNpc
				// flag of its descriptors, and the kind name is recorded there.
				if (monsterDescriptor.IsNpc)
				    npcMonsterKinds[monsterDescriptor.MonsterKindId] = monsterDescriptor.MonsterKind;
				else
				    monsterKinds[monsterDescriptor.MonsterKindId] = monsterDescriptor.MonsterKind;
			}
			_monsterKinds = monsterKinds;
			_npcMonsterKinds = npcMonsterKinds;
		}

		void InitializeGameConsts(IExternalDataLoader loader)
		{
			// The raw constants are wrapped once into the provider that GetGameConsts returns.
			_consts = GameConstsProvider.Construct (loader.LoadGameConsts());
		}

		void InitializeAllinceBonusKindDescriptors(IExternalDataLoader loader)
		{
			foreach (var ahDescriptor in loader.LoadAHDescriptors ()) {
				_ahDescriptors [ahDescriptor.Id] = ahDescriptor;
			}
		}
		
		void InitializeBuildingsRequirements(IExternalDataLoader loader)
		{
			foreach (var building in loader.LoadLevelRequirements())
			{
				// The building's levels must be listed as 1, 2, 3 and so on with no gaps. Any
				// other sequence throws and aborts construction.
				_buildingDescriptorRaw[building.BuildingType] = building;
				var levelIndex = 1;
				foreach (var descriptor in building.Levels)
				{
					if (levelIndex != descriptor.Level)
					{
						throw new ApplicationException("Inconsistent building levels");
					}
					// Each level is also stored under a building-plus-level key.
					// GetDescriptorForBuilding can then fetch one level without scanning the list.
					var key = BuildingWithLevel.Create (building.BuildingType, descriptor.Level);
					_buildingLevelDescriptorsRaw[key] = descriptor;

					levelIndex++;
				}
			}
		}

		void InitializeHeroDescriptor(IExternalDataLoader loader)
		{
			_heroDescriptorsList = loader.LoadHeroDescriptor();
		}
		private void InitializeResearchRequirements(IExternalDataLoader loader)
		{
			// Only checks that each research's levels run 1, 2, 3 and so on with no gaps; the
			// descriptors themselves were stored by LoadAllResearchTypes. This check lets
			// GetDescriptorForResearch by level find exactly one match.
			foreach (var researchDescriptor in loader.LoadResearchRequirements())
			{
				var levelIndex = 1;
				foreach (var reqDescriptor in researchDescriptor.Levels)
				{
					if (levelIndex != reqDescriptor.Level)
					{
						throw new ApplicationException("Inconsistent research levels");
					}
					levelIndex++;
				}
				
			}
		}

		private void InitializeCombatUnitRequirements(IExternalDataLoader loader)
		{
			foreach (var combatUnitDescriptor in loader.LoadCombatUnitRequirements())
			{
				_combatUnitDescriptorsRaw[combatUnitDescriptor.UnitType] = combatUnitDescriptor;
				// Also indexes each type by its Name, and a later type with the same name replaces
				// the earlier one.
				_allCombatUnitTypesByStr[combatUnitDescriptor.UnitType.Name] = combatUnitDescriptor.UnitType;
			}
		}

		private void InitializeLootContainerDescriptors(IExternalDataLoader loader)
		{
			var lootContainers = loader.LoadLootContainers();
			// The map is created fresh here, so HasLootContainer and GetLootContainer work even
			// when no containers are loaded.
			_lootContainers = new Dictionary<string, LootContainerDescriptor> ();
			foreach (var lootContainer in lootContainers) {
				_lootContainers[lootContainer.Id] = lootContainer;
			}
		}

		public MonsterDescriptor GetMonsterDescriptor(int monsterKindId, int level)
		{
			var key = new MonsterWithLevel(monsterKindId, level);
			MonsterDescriptor ans;
			// Returns null when there is no descriptor for that kind and level.
			_monsters.TryGetValue(key, out ans);
			return ans;
		}

		public List<YieldPlaceDescriptor> GetYieldPlaceDescriptors(ItemKind itemKind)
		{
			// An unknown kind gets a new empty list that is not stored. A known kind returns the
			// stored list itself.
			if (!_yieldPlaceDescriptors.ContainsKey (itemKind))
				return new List<YieldPlaceDescriptor> ();
			return _yieldPlaceDescriptors [itemKind];
		}

		public YieldPlaceDescriptor GetYieldPlaceDescriptor(ItemKind itemKind, int tier)
		{
			var descriptors = GetYieldPlaceDescriptors (itemKind);
			// Returns the first place of that kind whose Tier matches, or null if none matches.
			return descriptors.FirstOrDefault (x => x.Tier == tier);
		}
		public PushNotificationCategoryData GetPushNotificationCategory (PushNotificationKind kind)
		{
			PushNotificationCategoryData categoryData;
			_pushesNotificationCategories.TryGetValue ((int)kind, out categoryData);
			return categoryData;
		}

		public RuinsChars GetRuinCharsByLevel (int level)
		{
			RuinsChars charsData;
			_ruinsChars.TryGetValue (level, out charsData);
			return charsData;
		}

		/// <summary>
		/// Builds a new list on each call, with one descriptor per event id.
		/// </summary>
		public List<SatelliteEventDescriptor> GetAllSatelliteEventDescriptors()
        {
		    return _satelliteEventDescriptors.Values.ToList();
		}

        public SatelliteEventDescriptor GetSatelliteEventDescriptor(int descriptorId)
		{
			// Direct indexing, so an unknown event id throws.
			return _satelliteEventDescriptors[descriptorId];
		}
		public List<SatelliteEventDescriptor> GetSatelliteEventDescriptorsByType(SatelliteEventType eventType)
		{
			// Throws for a type with no loaded events, and otherwise returns the stored list
			// itself.
			return _satelliteEventDescriptorsByType[eventType];
		}

		public TierPriceData GetPriceDataByTier(PriceTier priceTier)
		{
		    TierPriceData tierPrice;
		    _tierPrices.TryGetValue(priceTier, out tierPrice);
            return tierPrice;
		}

		/// <summary>
		/// Returns the storage's own dictionary, not a copy.
		/// </summary>
		public Dictionary<BoostKind, ulong> GetPredefinedBoosts()
		{
		    return _predefinedBoosts;
		}

        public int GetNumberOfInvaderPerArea(int invaderKind, int tier)
        {
            // Assumes a descriptor exists for this kind at this tier; a missing one causes a null
            // dereference.
            var descriptor = GetMonsterDescriptor(invaderKind, tier);
            return descriptor.AmountPerArea;
        }

        public Dictionary<int, int> GetNumberOfInvadersForEachTier(int monsterKind)
        {
            var ans = new Dictionary<int, int>(); 
            // Walks tiers 1 through 6 only. Each of those tiers must have a descriptor for the
            // kind.
            for (var tier = 1; tier <= 6; ++tier)
            {
                ans.Add(tier, GetMonsterDescriptor(monsterKind, tier).AmountPerArea);
            }
            return ans;
        }

	    public Dictionary<int, Dictionary<int, int>> GetNumberOfInvaders()
	    {
	        var ans = new Dictionary<int, Dictionary<int, int>>();
	        // Keys repeat once per level of a kind. Each repeat recomputes and overwrites the same
	        // entry, so the result has one entry per kind id.
	        foreach (var invaderKind in _monsters.Keys)
	        {
	            ans[invaderKind.MonsterKindId] = GetNumberOfInvadersForEachTier(invaderKind.MonsterKindId);
	        }
            return ans;
	    }

        public int GetNumberOfRssPerTierArea(KingdomCellGeneratorType generatorType, int tier)
        {
            var itemKind = ResourceConverter.GetResourceKindFromGeneratorType((int)generatorType);
            var descriptor = GetYieldPlaceDescriptors(itemKind).FirstOrDefault(x => x.Tier == tier);
            // Returns 0 when the generator's resource kind has no yield place for that tier.
            return descriptor?.AmountPerArea ?? 0;
        }

        public Dictionary<int, int> GetNumberOfRssForGenerator(KingdomCellGeneratorType generatorType)
        {
            var itemKind = ResourceConverter.GetResourceKindFromGeneratorType((int) generatorType);
            // Maps tier to AmountPerArea for the generator's resource kind. ToDictionary throws if
            // two places of the kind share a tier.
            return GetYieldPlaceDescriptors(itemKind).Select(x => new KeyValuePair<int, int>(x.Tier, x.AmountPerArea)).ToDictionary(item => item.Key, item => item.Value);
        }

        public Dictionary<KingdomCellGeneratorType, Dictionary<int, int>> GetNumberOfRssForGenerators()
	    {
            // Builds one tier map for every value of the KingdomCellGeneratorType enum.
            return Enum.GetValues(typeof(KingdomCellGeneratorType)).Cast<KingdomCellGeneratorType>().ToDictionary(generatorType => generatorType, GetNumberOfRssForGenerator);
        }

	    public EarningLoyaltyPointsLimitationList GetEarningLoyaltyPointsLimitations()
	    {
	        var list = new EarningLoyaltyPointsLimitationList();
	        // Builds a new list on each call, pairing each action type with its daily limit.
	        foreach (var allianceActionPoint in _allianceActionPointsList)
	        {
                 list.Limitations.Add(new EarningLoyaltyPointsLimitation
                 {
                     AllianceActionType = allianceActionPoint.AllianceActionType,
                     LimitedQuantity = allianceActionPoint.LimitPerDay
                  });
	        }
	        return list;
	    }

	    public int GetBiomeForMonster(int monsterKind)
	    {
	        // Returns the biome of the first descriptor of the kind that the dictionary yields. An
	        // unknown kind yields a default pair with a null value, so the kind must exist.
	        return _monsters.FirstOrDefault(m => m.Value.MonsterKindId == monsterKind).Value.BiomeZone;
	    }

	    public HealingBonusData GetHealingBonusByLevel(int playerLevel)
	    {
	        // Both bounds are inclusive. With ranges 1–10 and 11–20, level 10 picks the first
	        // range and level 11 picks the second. Returns null if no range covers the level.
	        return _allHealingBonuses.FirstOrDefault(x => x.LevelMin <= playerLevel && x.LevelMax >= playerLevel);
	    }

        public List<BiomeDescriptor> GetBiomeDescriptors()
	    {
	        return _biomeDescriptors;
	    }

	    public ChestSpinChars GetGachaSpinCharsForSpin(int spinNumber)
	    {
	        // Spin numbers are 1-based. Numbers past the end reuse the last entry: with 3 entries,
	        // spin 2 reads index 1 and spin 5 reads index 2.
	        return _spinChars.Count < spinNumber ? _spinChars[_spinChars.Count-1] : _spinChars.ElementAt(spinNumber - 1);
	    }

        public SatelliteDescriptor GetSatelliteDescriptor(int level)
	    {
	        // Direct indexing, so a satellite level without a descriptor throws.
	        return _satelliteDescriptors[level];
	    }

        public BiomesManager BiomesManager { get; private set; }

	    public Dictionary<int, string> GetMonsterKinds()
		{
            return _monsterKinds;
		}

		public Dictionary<int, string> GetMonsterNpcKinds()
		{
			return _npcMonsterKinds;
		}

		public string GetMonsterKindStr(int monsterKindId)
		{
			string ans;
			// The regular map is checked first, then the NPC map. If neither has the kind id, an
			// empty string is returned.
			if (_monsterKinds.TryGetValue(monsterKindId, out ans))
				return ans;
			if (_npcMonsterKinds.TryGetValue(monsterKindId, out ans))
				return ans;
			return string.Empty;
		}

		public bool IsNpcMonster(int monsterKindId)
		{
			// Only the level-1 descriptor decides the answer. An unknown kind is logged and
			// reported as not NPC.
			var descriptor = GetMonsterDescriptor (monsterKindId, 1);
			if (descriptor == null)
			    CommonLogger.Instance.Error("Unknown monster kind:" + monsterKindId);
			return descriptor?.IsNpc ?? false;

		}
		public string GetResearchIdForMonsterUnlock(int monsterLevel)
		{
			// Monster levels map 1-based onto _monsterUnlockResearches. Levels outside 1 to Count
			// return null.
			if (monsterLevel <= 0 || monsterLevel > _monsterUnlockResearches.Count)
				return null;
			return _monsterUnlockResearches[monsterLevel - 1];
		}
		
		public int GetMonsterLevelByUnlockResearchId(string researchId)
		{
			// The inverse of GetResearchIdForMonsterUnlock. A research that is not a monster
			// unlock gives IndexOf -1, so the result is 0.
			return _monsterUnlockResearches.IndexOf(researchId) + 1;			
		}

		public int GetMaxLevel(BuildingType buildingType)
		{
			return _buildingDescriptorRaw[buildingType].MaxLevel;
		}

		public BuildingSlotKind GetSlotKind(BuildingType buildingType)
		{
			return _buildingDescriptorRaw[buildingType].Slot;
		}

		public BuildingLevelDescriptor GetDescriptorForBuilding(BuildingWithLevel buildingWithLevel)
		{
			// Direct indexing, so a building level missing from the loaded data throws.
			return _buildingLevelDescriptorsRaw[buildingWithLevel];
		}

		public BuildingLevelDescriptor GetDescriptorForBuilding(BuildingType buildingType, int level)
		{
			return GetDescriptorForBuilding (BuildingWithLevel.Create(buildingType, level));
		}

		public BuildingDescriptor GetDescriptorForBuilding(BuildingType buildingType)
		{
			return _buildingDescriptorRaw[buildingType];
		}

		public List<HeroTalentDescriptor> GetTalentDescriptorsByCategory(HeroTalentVisualGroup categoty)
		{
			// Scans all talents on each call and returns a new list.
			return _heroTalentDescriptors.Values.Where (talent => talent.VisualGroup == categoty).ToList();
		}

		public HeroTalentDescriptor GetDescriptorForTalent(string talentId)
		{
			return _heroTalentDescriptors [talentId];
		}
		public List<BuildingDescriptor> GetAllBuildingDescriptors()
		{
			return _buildingDescriptorRaw.Values.ToList ();
		}
		public int GetMaxLevel(string researchId)
		{
			return _allResearches[researchId].MaxLevel;
		}

		public ResearchDescriptor GetDescriptorForResearch(string researchId)
		{
			return _allResearches [researchId];
		}
		public ResearchLevelDescriptor GetDescriptorForResearch(string researchId, int level)
		{
			// Levels were checked to be consecutive from 1, so at most one matches. First throws
			// for a level outside the research's range.
			return _allResearches [researchId].Levels.First (descriptor => descriptor.Level == level);
		}

		public CombatUnitDescriptor GetDescriptorForCombatUnit (CombatUnitType combatUnitType)
		{
			return _combatUnitDescriptorsRaw[combatUnitType];
		}

		public List<ResearchDescriptor> GetResearchesByCategory(ResearchVisualGroup category)
		{
			return _allResearches.Values.Where (research => research.VisualGroup == category).ToList();
		}

		public List<ResearchDescriptor> GetAllResearches()
		{
		    return _allResearches.Values.ToList();
		}

        public int GetTotalNumberOfDailyBonuses()
		{
		    return _dailyBonusDescriptors.Count;
		}

		public List<string> GetAllResearchesIds()
		{
			return _allResearches.Keys.ToList ();
		}

		public List<CombatUnitType> GetAllCombatUtits()
		{
			// Returns the stored list itself, in loader order.
			return _allCombatUnitTypes;
		}

		public CombatUnitType GetCombatUtitByName(string combatUnitStr)
		{
			return _allCombatUnitTypesByStr[combatUnitStr];
		}

		public List<CombatUnitType> GetBarracksCombatUtits()
		{
			// Barracks units are every type whose kind is not Beasts; the menagerie filter below
			// takes exactly the Beasts.
			return _allCombatUnitTypes.Where (type => type.Kind != CombatUnitKind.Beasts).ToList ();
		}

		public List<CombatUnitType> GetMenagerieCombatUtits()
		{
			return _allCombatUnitTypes.Where (type => type.Kind == CombatUnitKind.Beasts).ToList ();
		}

        public QuestDescriptor GetQuestById(string quest)
		{
            QuestDescriptor descriptor;
            // Returns null for an unknown quest id instead of throwing.
            _questsRaw.TryGetValue(quest, out descriptor);
            return descriptor;
		}

		public BoosterDescriptor GetBooster (string boosterId)
		{
			return _boostItemsMap [boosterId];
		}
		
		public LootContainerDescriptor GetLootContainer (string lootContainerId)
		{
			return _lootContainers [lootContainerId];
		}

		public bool HasLootContainer(string lootContainerId)
		{
			return _lootContainers.ContainsKey (lootContainerId);
		}

		public HeroLevelDescriptor GetHeroDescriptorByLevel(uint level)
		{
			// Level is 1-based. A level of 0 or above the loaded count makes the index fall
			// outside the list.
			return _heroDescriptorsList[(int)level - 1];
		}
		public List<DailyBonusDescriptor> GetAllDailyBonusDescriptors()
		{
			return _dailyBonusDescriptors.Values.ToList();
		}
		public DailyBonusDescriptor GetDailyBonusDescriptor(string id)
		{
			DailyBonusDescriptor dailyBonusDescriptor;
			_dailyBonusDescriptors.TryGetValue(id, out dailyBonusDescriptor);
			return dailyBonusDescriptor;
		}
		public HeroLevelDescriptor TryGetHeroDescriptorByLevel(uint level)
		{
			// Bounds-checked variant of GetHeroDescriptorByLevel that returns null outside 1 to
			// Count.
			return level > 0 && _heroDescriptorsList.Count >= level ? _heroDescriptorsList[(int)level - 1] : null;
		}

		public int GetHeroMaxLevel()
		{
			return _heroDescriptorsList.Count;
		}

		public string GetQuestIdByResearch(ResearchWithLevel research)
		{
			string quest;
			_researchQuestsDescriptors.TryGetValue (research, out quest);
			return quest;
		}

		public bool CheckIfBoostReliesOnHeroPresence(BoostKind boostKind)
		{
			return _boostsThatDependsOnHeroPresence.Contains (boostKind);
		}

		public List<AllianceHallKindDescriptor> GetAllAHDescriptors()
		{
			return _ahDescriptors.Values.ToList();
		}

		public List<HelpEntry> GetHelpList()
		{
			return _helpEntries;
		}

		public GameConstsProvider GetGameConsts()
		{
			return _consts;
		}

		public AllianceHallKindDescriptor GetAllianceHallKind(AllianceHallId hallId)
		{
			AllianceHallKindDescriptor ahKind;
			_ahDescriptors.TryGetValue (hallId.Id, out ahKind);
			return ahKind;
		}

		public List<KeyValuePair<string, ulong>> GetQuestRequirementsByBuildingWithLevel(BuildingWithLevel building)
		{
			List<KeyValuePair<string, ulong>> answer;
			// Returns null when no building quest is tied to the key. GetQuestRequirementsByUnitId
			// below throws for an unknown unit instead.
			_buildingQuestsDescriptors.TryGetValue (building, out answer);
			return answer;
		}

		public List<KeyValuePair<string, ulong>> GetQuestRequirementsByUnitId(string unitId)
		{
			return _unitQuestsDescriptors[unitId];
		}

	    public List<QuestDescriptor> GetAllQuests()
	    {
	        return _questsRaw.Values.ToList();
	    }

	    public GemDescriptor GetGemDescriptor(string croppedGemId)
		{
			GemDescriptor descriptor;
			_gemsDescriptors.TryGetValue (croppedGemId, out descriptor);
			return descriptor;
		}
		public GemLevelDescriptor GetGemLevelDescriptor(string gemId)
		{
			return _gemsByLevelDescriptors[gemId];
		}

		public List<GemDescriptor> GetAllGems()
		{
			return _gemsDescriptors.Values.ToList();
		}

		public EquipmentDescriptor GetEquipmentItemDescriptor(string croppedEquipmentId)
		{
			return _equipmentDescriptors[croppedEquipmentId];
		}
		public EquipmentLevelDescriptor GetEquipmentLevelDescriptor(string equipmentId)
		{
			return _equipmentByLevelDescriptors[equipmentId];
		}
		
		public List<EquipmentDescriptor> GetAllEquipments()
		{
			return _equipmentDescriptors.Values.ToList();
		}

		public SetDescriptor GetEquipmentSetDescriptor(string croppedSetId)
		{
			return _setsDescriptors[croppedSetId];
		}
		public SetLevelDescriptor GetEquipmentSetLevelDescriptor(string setLevelId)
		{
			return _setLevelDescriptors[setLevelId];
		}

		public List<SetDescriptor> GetAllEquipmentSets()
		{
			return _setsDescriptors.Values.ToList();
		}

		public List<EquipmentDescriptor> GetEquipmentDescriptorsByCroppedSetId(string croppedSetId)
		{
			// Resolves each component of the set through GetEquipmentItemDescriptor. An unknown
			// set id or component id throws.
			return GetEquipmentSetDescriptor (croppedSetId).
				EquipmentComponentsCroppedIds.Select(GetEquipmentItemDescriptor).ToList();
		}

		public bool IsSameEquipmentSlot(string croppedEquipmentIdFirst, string croppedEquipmentIdSecond)
		{
			// The assertion only runs in debug builds. Otherwise a missing id throws at the
			// dictionary lookup below.
			Debug.Assert (_equipmentDescriptors.ContainsKey (croppedEquipmentIdFirst) && 
				_equipmentDescriptors.ContainsKey (croppedEquipmentIdSecond));

			// Slots are compared as bit flags. Two items count as the same slot when their masks
			// share any set bit, so 0b0110 and 0b0010 match.
			return (_equipmentDescriptors [croppedEquipmentIdFirst].EquipmentSlot &
				_equipmentDescriptors [croppedEquipmentIdSecond].EquipmentSlot) != 0;
		}
		
		public MaterialDescriptor GetMaterialDescriptor(string materialUid)
		{
			return _materialDescriptors[materialUid];
		}
		public List<MaterialDescriptor> GetAllMaterials()
		{
			return _materialDescriptors.Values.ToList();
		}

		public CraftRecipeDescriptor GetCraftRecipeDescriptor(string equipmentItemId)
		{
			CraftRecipeDescriptor descriptor;
			// Returns null when no recipe produces this equipment, including recipes dropped at
			// load because every ingredient id was empty.
			_craftRecipeDescriptors.TryGetValue (equipmentItemId, out descriptor);
			return descriptor;

		}
		public List<CraftRecipeDescriptor> GetAllCraftRecipes()
		{
			return _craftRecipeDescriptors.Values.ToList();
		}
		
		public VipLevelDescriptor GetVipDescriptorByLevel(uint vipLevel)
		{
			// VIP level is 1-based. Level 1 reads index 0, and Count is the highest valid level.
			return _vipLevels[(int) vipLevel - 1];
		}

		public uint GetMaxVipLevel()
		{
			return (uint)_vipLevels.Count;
		}

		public long GetInfluenceByArmyState(ArmyState state)
		{
			var ans = 0L;
			foreach (var troop in state.Troops)
			{
                // Each troop's influence times amount is cast to long before it is added. An
                // unknown unit type throws.
                ans += (long)(_combatUnitDescriptorsRaw[troop.CombatUnitType].Influence*troop.Amount);
			}
			return ans;
		}

		public ulong GetXpFromKilledUnits(ArmyState state)
		{
			// Sums XP times amount over all troops, then scales the total by 1.25 and truncates.
			// Ten units worth 4 XP give 40, which yields 50.
			var ans = 0ul;
			foreach (var troopEntry in state.Troops)
			{
				ans += _combatUnitDescriptorsRaw[troopEntry.CombatUnitType].XP * troopEntry.Amount;
			}
			return (ulong) (ans*1.25);
		}
		public ulong GetXpFromKilledUnits(ArmyDelta delta)
		{
			var ans = 0ul;
			foreach (var troopEntry in delta.Troops)
			{
				// Uses the absolute value of each delta, so losses and gains both count toward XP
				// before the same 1.25 scaling.
				ans += _combatUnitDescriptorsRaw[troopEntry.CombatUnitType].XP * (ulong)Math.Abs(troopEntry.Delta);
			}
			return (ulong) (ans*1.25);
		}

	    public UnitKindModificatorsDescriptor GetUnitKindModificator(CombatUnitKind kind)
	    {
	        // Returns the loaded descriptor for the attacking kind, or null if none was loaded.
	        return _unitKindModificatorDescriptors.FirstOrDefault(d => d.UnitKind == kind);
	    }

	    public UnitKindModificatorsDescriptor GetUnitVulnerabilities(CombatUnitKind kind)
	    {
	        // Returns the derived descriptor that lists which attacker kinds affect this kind,
	        // with negated values, or null if nothing targets it.
	        return _reverseUnitVsUnitModificators.FirstOrDefault(d => d.UnitKind == kind);
	    }

        public long GetUnitVsUnitModificator(CombatUnitKind attacker, CombatUnitKind target)
        {
            Dictionary<CombatUnitKind, long> d;
            // Returns 0 when either the attacker or the target has no entry, so absent pairs count
            // as neutral.
            if (_unitVsUnitModificators.TryGetValue(attacker, out d))
            {
                long ans;
                if (d.TryGetValue(target, out ans))
                    return ans;
            }
            return 0;
        }

        public List<AllianceManagementActionType> GetAllowedRolesForRole(AllianceMemberRole rank)
		{
			HashSet<AllianceManagementActionType> answer;
			if (_roles.TryGetValue (rank, out answer)) {
				// Returns a new list copied from the role's set. An unknown role gets an empty
				// list.
				return answer.ToList();
			}
			return new List<AllianceManagementActionType> (0);
		}

		public bool CheckIfRoleHasRightsToPerformAction(List<AllianceMemberRole> roles, AllianceManagementActionType type)
		{
			// With no roles, the NoRole entry decides the answer, so the loaded role data must
			// contain NoRole. Otherwise the action is allowed when any listed role permits it.
			if (!roles.Any ())
				return _roles[AllianceMemberRole.NoRole].Contains (type);
			return roles.Any (x => _roles.ContainsKey(x) && _roles[x].Contains (type));
		}

		//=========================================
		//Shops
		//=========================================
		public List<ShopItemDescriptor> GetAllShopItems()
		{
			// Returns the stored list itself, in loader order.
			return _shopsItems;
		}
		
		/// <returns>The shop item descriptor for the identifier.</returns>
		/// <param name="id">Identifier.</param>
		public  ShopItemDescriptor GetShopItemById (string id)
		{
 		    // Throws for an unknown id. TryGetShopItemById is the non-throwing form.
 		    return _shopsItemsMap[id];
		}

		/// <returns><c>true</c>, if shop item descriptor for the identifier was gotten, <c>false</c> otherwise.</returns>
		/// <param name="id">Identifier.</param>
		/// <param name="shopItem">Shop item.</param>
		public bool TryGetShopItemById(string id, out ShopItemDescriptor shopItem)
		{
 		    return _shopsItemsMap.TryGetValue(id, out shopItem);
		}

	    public ulong GetLoyaltyPointsRewardForActionType(AllianceActionType allianceActrionType)
	    {
	        // The first action point whose integer type matches is used. A missing entry gives 0
	        // points.
	        var allianceActionPoint = _allianceActionPointsList.FirstOrDefault(x => x.AllianceActionType == (int)allianceActrionType);
	        return allianceActionPoint?.LoyaltyPoints ?? 0;
	    }

	    public ulong GetPrestigePointsRewardForActionType(AllianceActionType allianceActrionType)
	    {
            var allianceActionPoint = _allianceActionPointsList.FirstOrDefault(x => x.AllianceActionType == (int)allianceActrionType);
            return allianceActionPoint?.PrestigePoints ?? 0;
        }

        readonly List<ItemPresentInTheAllianceShop> _initialAllianceShopItems = new List<ItemPresentInTheAllianceShop>();

		/// <summary>
		/// Returns the list built by SetInitialAllianceShopItems, not a copy.
		/// </summary>
		public List<ItemPresentInTheAllianceShop> GetInitialAllianceShopItems()
		{
			return _initialAllianceShopItems;
		}

	    public ulong GetPrestigePointsPriceForTheItem(ItemId itemId)
	    {
	        // Scans the shop list for an item whose Id equals the item id's string form. An
	        // unmatched item costs 0.
	        var shopItem = _shopsItems.FirstOrDefault(x => x.Id.Equals(itemId.ToString()));
            return shopItem?.PrestigePoints ?? 0;
		}

	    public ulong GetLoyaltyPointsPriceForTheItem(ItemId itemId)
	    {
            var shopItem = _shopsItems.FirstOrDefault(x => x.Id.Equals(itemId.ToString()));
            return shopItem?.LoyaltyPoints ?? 0;
        }

	    readonly List<AllianceActionPoint> _allianceActionPointsList = new List<AllianceActionPoint>();
		
		/// <summary>
		/// Value-type key for the monster table, combining kind id and level. Two keys with the
		/// same pair compare equal.
		/// </summary>
		private struct MonsterWithLevel
		{
			public readonly int MonsterKindId;
			public readonly int Level;

			public MonsterWithLevel(int monsterKindId, int level)
			{
				MonsterKindId = monsterKindId;
				Level = level;
			}

			public bool Equals(MonsterWithLevel other)
			{
				return MonsterKindId == other.MonsterKindId && Level == other.Level;
			}

			public override bool Equals(object obj)
			{
				if (ReferenceEquals(null, obj)) return false;
				return obj is MonsterWithLevel && Equals((MonsterWithLevel)obj);
			}

			public override int GetHashCode()
			{
				// Spreads the kind id by multiplying by 397 and then XORs the level in. Kind 2 at
				// level 3 gives 794 ^ 3 = 793.
				return MonsterKindId*397 ^ Level;
			}
		}
	}
}
