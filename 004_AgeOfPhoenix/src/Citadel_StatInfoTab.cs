/*
 * Builds the rows of one citadel statistics tab, where the tab shows one chosen statistics
 * category at a time. Open stores the category and the server statistics object, then opens the
 * window, and ActivateCore reads both back to set the title, clear the old rows and call the one
 * fill method that matches the category. The fill methods read live game state (boosts, inventory,
 * city, army, research, alliances) or the stored statistics and turn them into rows through the
 * Gui helpers, which spawn widgets into the shared items container. The knowledge, alliance halls
 * and satellites screens show a placeholder message when they produce no rows. Boost percentages
 * are kept in tenths and divided by ten for display.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

/// <summary>
/// Statistics tab whose contents are rebuilt from scratch on each activation, so a row lives only
/// until the next ActivateCore clears the container.
/// </summary>
public class Citadel_StatInfoTab : AnItemsTab
{
    /// <summary>
    /// Header widget for a section; AddCategory fills its Title binding.
    /// </summary>
    [SerializeField]
    private GenericBindableWidget _categoryPrefab;

    /// <summary>
    /// Two-column row (title and value) used by both AddItemValue and AddLocalizedItemValue.
    /// </summary>
    [SerializeField]
    private GenericBindableWidget _item2Prefab;

    /// <summary>
    /// Three-column row (title and two values) used by AddItem2Value, for example unit type, head
    /// count and consumption.
    /// </summary>
    [SerializeField]
    private GenericBindableWidget _item3Prefab;

    /// <summary>
    /// Header row for three-column sections, filled by AddTitle3.
    /// </summary>
    [SerializeField]
    private GenericBindableWidget _item3TitlePrefab;

    /// <summary>
    /// Placeholder shown instead of rows; Open hides it and only the knowledge, alliance halls and
    /// satellites fills turn it back on.
    /// </summary>
    [SerializeField]
    private GameObject _listIsEmpty;

    [SerializeField]
    private Text _listIsEmptyText;

    /// <summary>
    /// Category picked by Open and read by ActivateCore to choose the fill method.
    /// </summary>
    private CitadelStatisticsType _statType;

    /// <summary>
    /// Server-side counters used by the attack, defense, espionage, reinforcement, misc, resources
    /// aid, resources and influence screens; the other screens read live game state instead.
    /// </summary>
    private MyUserStatistics _myStatistics;

    /// <summary>
    /// Both fields must be set before OpenWindow, because ActivateCore reads them when the window
    /// opens.
    /// </summary>
    public void Open(CitadelStatisticsType statType, MyUserStatistics myStatistics)
    {
        _statType = statType;
        _myStatistics = myStatistics;
        // Resets the placeholder so a message left over from a previous category does not stay
        // visible over new rows.
        _listIsEmpty.SetActive(false);
        _listIsEmptyText.text = string.Empty;
        OpenWindow();
    }

    protected override void ActivateCore(object data)
    {
        // The title template is filled with the localized category name from the key built as the
        // enum name plus "_Stat", so Food looks up "Food_Stat".
        var title = string.Format(ScriptLocalization.Statistics_Title, ScriptLocalization.Get(_statType + "_Stat"));
        ParentWindow.SetLocalizedTitle(title);
        // Clearing first keeps rows from an earlier activation from piling up under the new ones.
        ClearContainer(_itemsContainer);
        // A category with no case here leaves the list empty with only the title set.
        switch (_statType)
        {
            case CitadelStatisticsType.Food:
                FillFoodStatistics();
                break;
            case CitadelStatisticsType.Lumbert:
                FillLambertStatistics();
                break;
            case CitadelStatisticsType.Stone:
                FillStoneStatistics();
                break;
            case CitadelStatisticsType.Silver:
                FillSilverStatistics();
                break;
            case CitadelStatisticsType.Iron:
                FillIronStatistics();
                break;
            case CitadelStatisticsType.Hero:
                FillHeroStatistics();
                break;
            case CitadelStatisticsType.Attack:
                FillAttackStatistics();
                break;
            case CitadelStatisticsType.Defense:
                FillDefenseStatistics();
                break;
            case CitadelStatisticsType.Espionage:
                FillEspionageStatistics();
                break;
            case CitadelStatisticsType.Reinfocement:
                FillReinforcementStatistics();
                break;
            case CitadelStatisticsType.Misc:
                FillMiscStatistics();
                break;
            case CitadelStatisticsType.ResourcesAid:
                FillResourcesAid();
                break;
            case CitadelStatisticsType.Resources:
                FillResourcesStatistics();
                break;
            case CitadelStatisticsType.Knowledge:
                FillKnowledgeStatistics();
                break;
            case CitadelStatisticsType.AllianceHalls:
                FillAllianceHallsStatistics();
                break;
            case CitadelStatisticsType.Satellites:
                FillSatellitesStatistics();
                break;
            case CitadelStatisticsType.Influence:
                FillInfluenceStatistics();
                break;
            case CitadelStatisticsType.Buildings:
                FillBuildingsStatistics();
                break;
        }
    }

    /// <summary>
    /// Food gets two sections: production and storage figures with boosts and farms, then army
    /// upkeep for each unit type.
    /// </summary>
    private void FillFoodStatistics()
    {
        AddCategory("General_Stat");
        var food = BoostBagEx.GetFoodProductionPerHour(Game.State.BoostsBag);
        // Farm consumption is the ArmyUpkeepValue value after upkeep reduction.
        // It is added to the net food per hour to show gross production, and shown with a minus
        // sign as consumption.
        var farmProductionConsumupation = (long)BoostBagEx.DecreaseByPercent(Game.State.BoostsBag, Game.State.BoostsBag.GetCurrentValue(BoostKind.ArmyUpkeepValue), new BoostKind[] { BoostKind.ArmyUpkeepReductionPercent });

        // Three food rows: net production per hour, gross production (net plus the reduced
        // upkeep), and the upkeep as a negative value.
        AddItemValue("FoodPerHourExludConsumption_Stat", food.ToCommaString(), false);
        AddItemValue("FoodPerHourIncludConsumption_Stat", (food + farmProductionConsumupation).ToCommaString(), false);
        AddItemValue("FoodPerHourConsumption_Stat", "-" + farmProductionConsumupation.ToCommaString(), true);
        AddItemValue("YouHave_Stat", Game.State.Inventory.GetResource(ResourceType.Food).ToCommaString(), false);
        AddItemValue("Capacity_Farm_Stat", GetBuildingResourceCapacityByType(BuildingType.Farm).ToCommaString(), false);
        AddItemValue("Capacity_StoreHouse_Stat", GetStoreHouseCapacity().ToCommaString(), false);
        FillResourcesBoostsCategory(BoostKind.FoodProductionSpeedPercent);
        FillResourceBuildingCategory(BuildingType.Farm, BoostKind.FoodProductionByBuildingsPerHourValue);

        AddCategory("Upkeep_Stat");
        AddTitle3("WarriorsType_Stat", "HeadCount_Stat", "Consumption_Stat");
        // Troops inside and outside the city are merged so that upkeep covers the whole army.
        var allTroop = new System.Collections.Generic.List<Troop>();
        allTroop.AddRange(Game.State.UserArmy.CityArmy);
        allTroop.AddRange(Game.State.UserArmy.OutOfCityArmy);

        // Rows for the same unit type are joined into one with summed Amount, so 50 in the city
        // and 30 on the march become a single row of 80.
        var groupByCombatUnitType = allTroop.GroupBy(t => t.CombatUnitType).Select(t => new Troop() { CombatUnitType = t.Key, Amount = t.Sum(g => g.Amount) });

        foreach (var combatUnit in groupByCombatUnitType)
        {
            var info = Game.Data.GetDescriptorForCombatUnit(combatUnit.CombatUnitType);

            // Upkeep for a type is its per-unit descriptor upkeep times the head count, then
            // reduced by ArmyUpkeepReductionPercent; an upkeep of 2 with 80 units starts from 160
            // before the reduction.
            var upkeepWithBoosts = BoostBagEx.DecreaseByPercent(Game.State.BoostsBag, info.Upkeep * combatUnit.Amount, new BoostKind[] { BoostKind.ArmyUpkeepReductionPercent });

            // Title key is the unit type plus "_name"; consumption is prefixed with a minus sign
            // and only the second value is flagged negative.
            AddItem2Value(combatUnit.CombatUnitType + "_name", combatUnit.Amount.ToCommaString(), "-" + upkeepWithBoosts.ToCommaString(), false, true);
        }
    }

    /// <summary>
    /// Wood follows the same layout as stone and iron: production, stock, sawmill capacity,
    /// storehouse capacity, then boosts and buildings.
    /// </summary>
    private void FillLambertStatistics()
    {
        AddCategory("General_Stat");
        var production = BoostBagEx.GetWoodProductionPerHour(Game.State.BoostsBag);

        AddItemValue("ProductionPerHour_Stat", production.ToCommaString(), false);
        AddItemValue("YouHave_Stat", Game.State.Inventory.GetResource(ResourceType.Wood).ToCommaString(), false);
        AddItemValue("Capacity_Sawmill_Stat", GetBuildingResourceCapacityByType(BuildingType.Sawmill).ToCommaString(), false);
        AddItemValue("Capacity_StoreHouse_Stat", GetStoreHouseCapacity().ToCommaString(), false);
        FillResourcesBoostsCategory(BoostKind.WoodProductionSpeedPercent);
        FillResourceBuildingCategory(BuildingType.Sawmill, BoostKind.WoodProductionByBuildingsPerHourValue);
    }

    private void FillStoneStatistics()
    {
        AddCategory("General_Stat");
        var production = BoostBagEx.GetStoneProductionPerHour(Game.State.BoostsBag);

        AddItemValue("ProductionPerHour_Stat", production.ToCommaString(), false);
        AddItemValue("YouHave_Stat", Game.State.Inventory.GetResource(ResourceType.Stone).ToCommaString(), false);
        AddItemValue("Capacity_Quarry_Stat", GetBuildingResourceCapacityByType(BuildingType.Quarry).ToCommaString(), false);
        AddItemValue("Capacity_StoreHouse_Stat", GetStoreHouseCapacity().ToCommaString(), false);
        FillResourcesBoostsCategory(BoostKind.StoneProductionSpeedPercent);
        FillResourceBuildingCategory(BuildingType.Quarry, BoostKind.StoneProductionByBuildingsPerHourValue);
    }

    /// <summary>
    /// Silver uses the villa as its production building and passes the literal "0" for the
    /// storehouse row.
    /// </summary>
    private void FillSilverStatistics()
    {
        AddCategory("General_Stat");
        var production = BoostBagEx.GetSilverProductionPerHour(Game.State.BoostsBag);

        AddItemValue("ProductionPerHour_Stat", production.ToCommaString(), false);
        AddItemValue("YouHave_Stat", Game.State.Inventory.GetResource(ResourceType.Silver).ToCommaString(), false);
        AddItemValue("Capacity_Villa_Stat", GetBuildingResourceCapacityByType(BuildingType.Villa).ToCommaString(), false);
        AddItemValue("Capacity_StoreHouse_Stat", "0", false);
        FillResourcesBoostsCategory(BoostKind.SilverProductionSpeedPercent);
        FillResourceBuildingCategory(BuildingType.Villa, BoostKind.SilverProductionByBuildingsPerHourValue);
    }

    private void FillIronStatistics()
    {
        AddCategory("General_Stat");
        var production = BoostBagEx.GetIronProductionPerHour(Game.State.BoostsBag);

        AddItemValue("ProductionPerHour_Stat", production.ToCommaString(), false);
        AddItemValue("YouHave_Stat", Game.State.Inventory.GetResource(ResourceType.Iron).ToCommaString(), false);
        AddItemValue("Capacity_Mine_Stat", GetBuildingResourceCapacityByType(BuildingType.Mine).ToCommaString(), false);
        AddItemValue("Capacity_StoreHouse_Stat", GetStoreHouseCapacity().ToCommaString(), false);
        FillResourcesBoostsCategory(BoostKind.IronProductionSpeedPercent);
        FillResourceBuildingCategory(BuildingType.Mine, BoostKind.IronProductionByBuildingsPerHourValue);
    }

    /// <summary>
    /// Adds a Bonuses section only when the current boost snapshot holds at least one matching
    /// boost; otherwise nothing is added, header included.
    /// </summary>
    private void FillResourcesBoostsCategory(BoostKind resourceBoostKind)
    {
        // A boost matches when it is either the resource-specific kind or the general
        // ResourceProductionSpeedPercent, so every resource screen also lists the general
        // production boosts.
        var bonuses = Game.State.BoostsBag.GetExtendedCurrentBoostSnapshot(true).Boosts.FindAll(b => b.BoostWithProvider.BoostKind == resourceBoostKind || b.BoostWithProvider.BoostKind == BoostKind.ResourceProductionSpeedPercent);

        if (bonuses.Count == 0)
            return;

        AddCategory("Bonuses_Stat");

        foreach (var bonus in bonuses)
        {
            var text = string.Empty;
            // Boost values are kept in tenths of a percent, so a value of 150 is shown as "+15%".
            var value = string.Format("+{0}%", bonus.Value / 10f);

            // The label depends on the provider; a provider kind not listed here leaves text
            // empty, so no row is added for it.
            switch ((ProviderKind)bonus.BoostWithProvider.ProviderId.ProviderKind)
            {
                case ProviderKind.VipProvider:

                    // The VIP row is named after the resource boost kind passed in, not after the
                    // bonus's own kind.
                    text = resourceBoostKind.GetLocalizedName();
                    text = string.Format(ScriptLocalization.VipBonus_Stat, text);
                    break;

                case ProviderKind.ResearchProvider:

                    var research = Game.Data.GetDescriptorForResearch(bonus.BoostWithProvider.ProviderId.ResearchId.Id);
                    text = string.Format(ScriptLocalization.ResearchBonus_Stat, research.GetLocalizedName());
                    break;

                case ProviderKind.HeroTalentProvider:

                    var talent = Game.Data.GetDescriptorForTalent(bonus.BoostWithProvider.ProviderId.TalentId);
                    text = string.Format(ScriptLocalization.TalentBonus_Stat, talent.GetLocalizedName());
                    break;

                case ProviderKind.HeroEquipmentProvider:

                    // The equipment UID is resolved to the owned item, whose cropped id builds an
                    // ItemId used only to look up the localized name.
                    var equipment = Game.State.Equipment.GetEx(bonus.BoostWithProvider.ProviderId.EquipmentItemUID);
                    var itemEquipment = new ItemId(equipment.CroppedId());
                    text = string.Format(ScriptLocalization.EquipmentBonus_Stat, itemEquipment.GetLocalizedName());
                    break;

                case ProviderKind.SetProvider:

                    // For a set bonus, rows come from the boosts in each equipped set's first
                    // level that match the resource kinds, each with its own value in tenths.
                    foreach (var set in Game.State.Inventory.GetEquippedSets())
                    {
                        foreach (var boost in set.Levels[0].ProvidedBoosts)
                        {
                            if (boost.Kind != resourceBoostKind && boost.Kind != BoostKind.ResourceProductionSpeedPercent)
                                continue;

                            itemEquipment = new ItemId(set.CroppedId);
                            text = string.Format(ScriptLocalization.SetStat_Bonus, itemEquipment.GetLocalizedName());
                            value = string.Format("+{0}%", boost.Value / 10f);
                            AddLocalizedItemValue(text, value);
                        }
                    }

                    // continue skips the shared row add below, so set bonuses are listed only by
                    // the loop above and never twice.
                    continue;

                case ProviderKind.BoostCardProvider:
                    // A boost card row is named after the bonus's own boost kind.
                    text = string.Format(ScriptLocalization.BoostBonus_Stat, bonus.BoostWithProvider.BoostKind.GetLocalizedName());
                    break;

                case ProviderKind.SatelliteProvider:

                    // The localization key is "SatelliteBonus_" plus the boost kind name, and the
                    // label keeps that text without its last five characters.
                    var satteliteBoostKind = ScriptLocalization.Get("SatelliteBonus_" + bonus.BoostWithProvider.BoostKind);
                    text = satteliteBoostKind.Substring(0, satteliteBoostKind.Length - 5);
                    break;
            }

            if (!string.IsNullOrEmpty(text))
            {
                AddLocalizedItemValue(text, value);
            }
        }
    }

    /// <summary>
    /// Lists every constructed building of the given type, highest level first, with its per-level
    /// production taken from the building descriptor; if none are built, the section is left out.
    /// </summary>
    private void FillResourceBuildingCategory(BuildingType building, BoostKind resourceBoostProduction)
    {
        var cityBuildings = Game.State.City.GetConstructedBuildingsByType(building);
        if (cityBuildings.Count == 0)
            return;

        AddCategory("Building_Stat");
        AddTitle3("Building_Stat", "Level_Hint", "Production_Stat");
        // Sorting by descending level puts the most productive buildings at the top of the list.
        cityBuildings = cityBuildings.OrderByDescending(level => level.Level).ToList();

        foreach (var cityBuild in cityBuildings)
        {
            var bal = Game.Data.GetDescriptorForBuilding(building, cityBuild.Level);

            // Production is the value of the descriptor boost whose kind matches
            // resourceBoostProduction at that building's level.
            var prod = bal.Boosts.Find(p => p.Kind == resourceBoostProduction);

            AddItem2Value(building + "_Name", cityBuild.Level.ToString(), prod.Value.ToCommaString());
        }
    }

    /// <summary>
    /// Adds ResourceCapacity over all constructed buildings of the type from their level
    /// descriptors; two farms of 5000 and 8000 give 13000, and none gives 0.
    /// </summary>
    private ulong GetBuildingResourceCapacityByType(BuildingType buildingType)
    {
        ulong capacity = 0;
        foreach (var building in Game.State.City.GetConstructedBuildingsByType(buildingType))
        {
            var bal = Game.Data.GetDescriptorForBuilding(buildingType, building.Level);

            capacity += bal.ResourceCapacity;
        }

        return capacity;
    }

    /// <summary>
    /// Storehouse capacity is the sum of each storehouse level's ResourcesProtectionValue boost; a
    /// level without that boost adds nothing.
    /// </summary>
    private ulong GetStoreHouseCapacity()
    {
        ulong capacity = 0;
        foreach (var building in Game.State.City.GetConstructedBuildingsByType(BuildingType.StoreHouse))
        {
            var bal = Game.Data.GetDescriptorForBuilding(BuildingType.StoreHouse, building.Level);
            var protectionBoost = bal.Boosts.Find(b => b.Kind == BoostKind.ResourcesProtectionValue);

            if (protectionBoost != null)
            {
                capacity += protectionBoost.Value;
            }
        }

        return capacity;
    }

    /// <summary>
    /// Hero screen: general counts summed from inventory and equipment, then one row per talent
    /// that has a level above zero.
    /// </summary>
    private void FillHeroStatistics()
    {
        AddCategory("General_Stat");
        AddItemValue("Level_Stat", Game.State.Hero.HeroInfo.Level.ToString());
        AddItemValue("Experience", Game.State.Inventory.XP.Count.ToCommaString());
        AddItemValue("ItemsQuantity_Stat", Game.State.Equipment.Count.ToString());
        // Materials and gems are totals of item counts, not the number of distinct items.
        AddItemValue("MaterialsQuantity_Stat", Game.State.Inventory.GetMaterials().Sum(item => item.Count).ToCommaString());
        AddItemValue("GemsQuantity_Stat", Game.State.Inventory.GetGems().Sum(item => item.Count).ToCommaString());

        var talents = Game.State.HeroSkills.GetAllHeroTalents().Where(hl => hl.Level > 0).ToList();

        AddCategory("Skills_Stat");
        // The unlocked count only includes talents filtered to Level > 0 above.
        AddItemValue("SkillsUnlocked_Stat", talents.Count.ToString());

        foreach (var talent in talents)
        {
            var descriptor = Game.Data.GetDescriptorForTalent(talent.TalentId);

            // Each talent shows its current level over the descriptor's max level, as in "3/5".
            AddLocalizedItemValue(string.Format(ScriptLocalization.SkillValue_Stat, descriptor.GetLocalizedName()), string.Format("{0}/{1}", talent.Level, descriptor.MaxLevel));
        }
    }

    private void FillAttackStatistics()
    {
        AddCategory("Attack_Stat");
        AddItemValue("AttackTotalStat", _myStatistics.AttackStats.TotalAttacks.ToCommaString());
        AddItemValue("AttackSuccessStat", _myStatistics.AttackStats.SuccessfullAttacks.ToCommaString());
        AddItemValue("AttackFiledStat", _myStatistics.AttackStats.FailedAttacks.ToCommaString());
        // Ratio is successes over failures, with failures raised to at least one; 7 successes and
        // 2 failures give 3.5, while 5 successes and 0 failures give 5.
        var attackRatio = (float)_myStatistics.AttackStats.SuccessfullAttacks / Mathf.Max(1, _myStatistics.AttackStats.FailedAttacks);
        attackRatio = float.IsNaN(attackRatio) ? 0 : attackRatio;
        // "{0:0.##}" keeps at most two decimals and drops trailing zeros, so 3.5 is shown as "3.5"
        // and 2 as "2".
        AddItemValue("AttackRatioStat", string.Format("{0:0.##}", attackRatio));
    }

    private void FillDefenseStatistics()
    {
        AddCategory("Defense_Stat");
        AddItemValue("DefenseTotalStat", _myStatistics.DefenseStats.TotalDefenses.ToCommaString());
        AddItemValue("DefenseSuccessStat", _myStatistics.DefenseStats.SuccessfullDefenses.ToCommaString());
        AddItemValue("DefenseFiledStat", _myStatistics.DefenseStats.FailedDefenses.ToCommaString());
        // Same ratio rule as attacks: successful defenses divided by failed defenses, with a
        // divisor of at least one.
        var DefenseRatio = (float)_myStatistics.DefenseStats.SuccessfullDefenses / Mathf.Max(1, _myStatistics.DefenseStats.FailedDefenses);
        DefenseRatio = float.IsNaN(DefenseRatio) ? 0 : DefenseRatio;
        AddItemValue("DefenseRatioStat", string.Format("{0:0.##}", DefenseRatio));
    }

    /// <summary>
    /// Two sections use the same counters and ratio rule: espionage carried out by the player, then
    /// enemy espionage against the player.
    /// </summary>
    private void FillEspionageStatistics()
    {
        AddCategory("Espionage_Stat");
        AddItemValue("AttackEspionageTotalStat", _myStatistics.AttackEspionageStats.TotalEspionages.ToCommaString());
        AddItemValue("AttackEspionageSuccessStat", _myStatistics.AttackEspionageStats.SuccessfullEspionages.ToCommaString());
        AddItemValue("AttackEspionageFiledStat", _myStatistics.AttackEspionageStats.FailedEspionages.ToCommaString());
        var espionageRatio = (float)_myStatistics.AttackEspionageStats.SuccessfullEspionages / Mathf.Max(1, _myStatistics.AttackEspionageStats.FailedEspionages);
        espionageRatio = float.IsNaN(espionageRatio) ? 0 : espionageRatio;
        AddItemValue("AttackEspionageRatioStat", string.Format("{0:0.##}", espionageRatio));

        AddCategory("EnemyEspionage_Stat");
        AddItemValue("DefenseEspionageTotalStat", _myStatistics.DefenseEspionageStats.TotalEspionages.ToCommaString());
        AddItemValue("DefenseEspionageSuccessStat", _myStatistics.DefenseEspionageStats.SuccessfullEspionages.ToCommaString());
        AddItemValue("DefenseEspionageFiledStat", _myStatistics.DefenseEspionageStats.FailedEspionages.ToCommaString());
        espionageRatio = (float)_myStatistics.DefenseEspionageStats.SuccessfullEspionages / Mathf.Max(1, _myStatistics.DefenseEspionageStats.FailedEspionages);
        espionageRatio = float.IsNaN(espionageRatio) ? 0 : espionageRatio;
        AddItemValue("DefenseEspionageRatioStat", string.Format("{0:0.##}", espionageRatio));
    }

    private void FillReinforcementStatistics()
    {
        AddCategory("Reinfocement_Stat");
        AddItemValue("ReinforcementBattlesTotalStat", _myStatistics.ReinforcementsStats.BattlesParticipatedIn.ToCommaString());
        AddItemValue("ReinforcementBattlesWonStat", _myStatistics.ReinforcementsStats.BattlesWon.ToCommaString());
        AddItemValue("ReinforcementBattlesLostStat", _myStatistics.ReinforcementsStats.BattlesLost.ToCommaString());
        AddItemValue("ReinforcementTroopsKilledStat", _myStatistics.ReinforcementsStats.TroopsKilledByReinforcement.ToCommaString());
        AddItemValue("ReinforcementTroopsLostStat", _myStatistics.ReinforcementsStats.TroopsLost.ToCommaString());
    }

    /// <summary>
    /// One section for each unit kind in the statistics list, with its title key built from the
    /// kind plus "_name".
    /// </summary>
    private void FillMiscStatistics()
    {
        foreach (var troop in _myStatistics.TroopsByKindStats.List)
        {
            AddCategory(troop.UnitKind + "_name");

            AddItemValue("MiscTrainedStat", troop.Trained.ToCommaString());
            AddItemValue("MiscKilledStat", troop.KilledOfThisType.ToCommaString());
            AddItemValue("MiscLostStat", troop.Lost.ToCommaString());
            // Workers get no healed row; every other kind does.
            if (troop.UnitKind != CombatUnitKind.Worker)
                AddItemValue("MiscHealedStat", troop.Healed.ToCommaString());
            AddItemValue("MiscDismissedStat", troop.Dismissed.ToCommaString());
        }
    }

    /// <summary>
    /// Convoy screen: counts and ratios first, then per-resource amounts sent and received.
    /// </summary>
    private void FillResourcesAid()
    {
        AddCategory("General_Stat");
        AddItemValue("ConvoysSentStat", _myStatistics.TradeConvoyStats.TotalSent.ToCommaString());
        AddItemValue("ConvoysReseivedStat", _myStatistics.TradeConvoyStats.TotalReceived.ToCommaString());
        // Convoys sent are divided by convoys received, with a divisor of at least one, and shown
        // with up to two decimals.
        var convoyCountRatio = _myStatistics.TradeConvoyStats.TotalSent / Mathf.Max(1, _myStatistics.TradeConvoyStats.TotalReceived);
        convoyCountRatio = float.IsNaN(convoyCountRatio) ? 0 : convoyCountRatio;
        AddItemValue("ConvoysCountRatioStat", string.Format("{0:0.##}", convoyCountRatio));
        // Resource totals are sums of Sent and Received over every entry of the per-resource list.
        var totalSipped = _myStatistics.TradeConvoyStats.List.Sum(r => r.Sent);
        var totalReceived = _myStatistics.TradeConvoyStats.List.Sum(r => r.Received);
        AddItemValue("ConvoysResourcesSentStat", totalSipped.ToCommaString());
        AddItemValue("ConvoysResourcesReseivedStat", totalReceived.ToCommaString());
        convoyCountRatio = totalSipped / Mathf.Max(1, totalReceived);
        convoyCountRatio = float.IsNaN(convoyCountRatio) ? 0 : convoyCountRatio;
        AddItemValue("ConvoysResourcesRatioStat", string.Format("{0:0.##}", convoyCountRatio));

        AddCategory("ConvoysHelpSentStat");
        // Both lists walk the same entries, so every resource appears in both the sent and the
        // received section, even with a zero amount.
        foreach (var convoy in _myStatistics.TradeConvoyStats.List)
        {
            // The title key is the cropped item id plus "_Name".
            var itemId = new ItemId(convoy.ItemId.Id);
            AddItemValue(itemId.CroppedId + "_Name", convoy.Sent.ToCommaString());
        }

        AddCategory("ConvoysHelpReceivedStat");
        foreach (var convoy in _myStatistics.TradeConvoyStats.List)
        {
            var itemId = new ItemId(convoy.ItemId.Id);
            AddItemValue(itemId.CroppedId + "_Name", convoy.Received.ToCommaString());
        }
    }

    /// <summary>
    /// One row per resource change record, keyed by its change type plus "StatName".
    /// </summary>
    private void FillResourcesStatistics()
    {
        AddCategory("General_Stat");

        foreach (var res in _myStatistics.ResourceStats.Statistics)
        {
            AddItemValue(res.ChangeType + "StatName", res.Amount.ToCommaString());
        }
    }

    /// <summary>
    /// Knowledge screen: researches with a level above zero, grouped into sections by the
    /// descriptor's VisualGroup, with one row for each boost at the current level.
    /// </summary>
    private void FillKnowledgeStatistics()
    {
        var researches = Game.State.ResearchLab.GetAllResearches().FindAll(r => r.Research.Level > 0);
        var listIds = researches.Select(info => info.Research.ResearchId);
        // Only descriptors whose id belongs to a researched entry are kept; each group key plus
        // "_Name" becomes a section title.
        var descriptors = Game.Data.GetAllResearches().Where(r => listIds.Contains(r.ResearchId)).GroupBy(r => r.VisualGroup);
        var empty = true;

        foreach (var group in descriptors)
        {
            AddCategory(group.Key + "_Name");

            foreach (var item in group.ToList())
            {
                var research = researches.Find(r => r.Research.ResearchId == item.ResearchId);
                // The level descriptor is the one whose Level equals the player's current research
                // level.
                var level = item.Levels.Find(l => l.Level == research.Research.Level);

                foreach (var bonus in level.Boosts)
                {
                    // Boosts whose kind name ends in "LevelValue" show only the research name with
                    // an empty value; all other boosts show their signed value.
                    if (bonus.Kind.ToString().EndsWith("LevelValue"))
                    {
                        empty = false;
                        AddLocalizedItemValue(item.GetLocalizedName(), string.Empty);
                    }
                    else
                    {
                        AddLocalizedItemValue(item.GetLocalizedName(), bonus.GetSignStringValue());
                        empty = false;
                    }
                }

            }
        }

        // The flag is cleared only when a row is added, so section headers alone still leave the
        // placeholder shown.
        if (empty)
        {
            _listIsEmpty.SetActive(true);
            _listIsEmptyText.text = ScriptLocalization.NoKnowlages;
        }
    }

    /// <summary>
    /// Alliance halls screen: no alliance shows the no-bonuses placeholder right away, and
    /// otherwise each qualifying hall adds its own section.
    /// </summary>
    private void FillAllianceHallsStatistics()
    {
        if (Game.State.AlliancesManager.UserAllianceInfo == null)
        {
            _listIsEmpty.SetActive(true);
            _listIsEmptyText.text = ScriptLocalization.no_bonuses;
            return;
        }

        
        var empty = true;
        foreach (var hall in Game.State.AllianceHallManager.AllianceHalls)
        {
            // Only halls ruled by the player's own alliance and not being deconstructed count toward
            // the bonuses.
            if (hall.RullingAlliance == null || !Game.State.AlliancesManager.IsMyAlliance(hall.RullingAlliance))
                continue;

            if (hall.AllianceHallKindState == (int) MelteLio.StrategyX.Common.AllianceHallState.AllianceHallStateDeconstructing)
                continue;

            // Each hall section shows the hall's boost with its signed value and the current tax,
            // so a tax of 5 appears as "5%".
            AddCategory(hall.Info.GetNameKey());
            var boost = hall.Info.GetAllianceHallBoost();
            AddLocalizedItemValue(boost.GetLocalizedName(), boost.GetSignStringValue());
            AddItemValue("AllianceHallTaxStat", string.Format("{0}%", hall.CurrentTax));
            empty = false;
        }

        if (empty)
        {
            _listIsEmpty.SetActive(true);
            _listIsEmptyText.text = ScriptLocalization.no_bonuses;
        }
    }

    /// <summary>
    /// Lists every boost in the current snapshot that has a satellite id, naming each row after its
    /// boost kind.
    /// </summary>
    private void FillSatellitesStatistics()
    {
        var empty = true;

        var bonuses = Game.State.BoostsBag.GetExtendedCurrentBoostSnapshot(true).Boosts.FindAll(b => b.BoostWithProvider.ProviderId.SatelliteId != null);
        foreach (var bonus in bonuses)
        {
            if (bonus != null && bonus.BoostWithProvider != null)
            {
                var telLocalized = bonus.BoostWithProvider.BoostKind.GetLocalizedName();
                // The value is divided by ten, the same tenths scale as elsewhere, so 150 shows as
                // "15%".
                var proc = bonus.Value / 10 + "%";
                AddLocalizedItemValue(telLocalized, proc);

                empty = false;
            }
        }

        if (empty)
        {
            _listIsEmpty.SetActive(true);
            _listIsEmptyText.text = ScriptLocalization.SatelliteEmptyList_Text;
        }
    }

    /// <summary>
    /// Buildings screen: three sections of current boost totals, each formatted by GetBoostValue
    /// according to its kind.
    /// </summary>
    private void FillBuildingsStatistics()
    {
        AddCategory("Military_Stat");
        AddItemValue("WarriorsTrainingSpeedBonusStat", GetBoostValue(BoostKind.TrainSpeedPercent));
        AddItemValue("NumberOfWarriorsInTrainigStat", GetBoostValue(BoostKind.TrainCapacityValue));
        AddItemValue("NumberOfTroopsInMarchStat", GetBoostValue(BoostKind.MarchCapacityValue));
        AddItemValue("NumberOfMarchesStat", GetBoostValue(BoostKind.MarchesNumberValue));
        AddItemValue("HospitalCapacityStat", GetBoostValue(BoostKind.HospitalCapacityValue));
        AddItemValue("NumberOfReinfocementTroopsStat", GetBoostValue(BoostKind.TroopCapacityValue));
        AddItemValue("TownDefenceBonusStat", GetBoostValue(BoostKind.WallDefencePercent));
        AddItemValue("WotchTowerRadiusStat", GetBoostValue(BoostKind.WatchTowerRangeValue));

        AddCategory("ResourcesAid_Stat");
        AddItemValue("ResourcesCountForTradeStat", GetBoostValue(BoostKind.ResourceHelpCapacityValue));
        AddItemValue("ConvoySpeedBonusStat", GetBoostValue(BoostKind.ConvoySpeedPercent));
        AddItemValue("ConvoysRateStat", GetBoostValue(BoostKind.TradeConvoyMaxSentAllowed));

        AddCategory("Misc_Stat");
        AddItemValue("CraftingSpeedBonusStat", GetBoostValue(BoostKind.CraftingSpeedPercent));
        AddItemValue("KnowldgeUpgradeSpeedBonusStat", GetBoostValue(BoostKind.ResearchSpeedPercent));
        AddItemValue("HerosExperienceBonusStat", GetBoostValue(BoostKind.XPBonusPercent));
        AddItemValue("GemsMaxClassAtFusingStat", GetBoostValue(BoostKind.GemMaxFuseRarityValue));
        AddItemValue("GemsFusingSpeedBonusStat", GetBoostValue(BoostKind.FuseSpeedPercent));
    }

    /// <summary>
    /// Formats a boost total for display; the special cases must come before the suffix checks,
    /// because WatchTowerRangeValue and GemMaxFuseRarityValue both end in "Value" and would
    /// otherwise get plain comma formatting.
    /// </summary>
    private string GetBoostValue(BoostKind kind)
    {
        var value = Game.State.BoostsBag.GetCurrentValue(kind);

        if (kind == BoostKind.WatchTowerRangeValue)
            return value + " " + ScriptLocalization.distance;

        if (kind == BoostKind.GemMaxFuseRarityValue)
        {
            // A fuse rarity of 0 is shown as a red X; any other value is cast to ItemRarityKind
            // and shown as its colored name.
            if (value == 0)
                return "<color=red>X</color>";

            var rarity = (ItemRarityKind)value;
            return rarity.GetLocalizedNameColored();
        }

        // Percent kinds are kept in tenths, so 125 is shown as "12.5%".
        if (kind.ToString().EndsWith("Percent"))
            return string.Format("{0:0.##}%", value * 0.1f);

        if (kind.ToString().EndsWith("Value"))
            return value.ToCommaString();

        return value.ToString();
    }

    /// <summary>
    /// Influence shows only the recorded maximum from the statistics and the current influence
    /// count from the inventory, with no section header.
    /// </summary>
    private void FillInfluenceStatistics()
    {
        AddItemValue("MaxInfuenceStat", _myStatistics.MaximumInfluence.ToCommaString());
        var count = Game.State.Inventory.Influence.Count;
        AddItemValue("CurrentInfluenceStat", count.ToCommaString());
    }

    /// <summary>
    /// Adds descriptor Influence over levels 1 up to each building's current level; a level 3
    /// building adds the influence of levels 3, 2 and 1.
    /// </summary>
    private ulong GetBuildingsInfluence()
    {
        var count = 0ul;
        foreach (var building in Game.State.City.GetAllBuildings())
        {
            var desc = Game.Data.GetDescriptorForBuilding(building.Building.BuildingType);
            var level = building.Building.Level;
            for (var l = level; l >= 1; l--)
            {
                var lvlDesc = desc.Levels.Find(item => item.Level == l);
                count += lvlDesc.Influence;
            }
        }

        return count;
    }

    /// <summary>
    /// Puts out-of-city, city and joint-attack troops into one ArmyState and lets the game data
    /// compute its influence.
    /// </summary>
    private long GetArmyInfluence()
    {
        var armyState = new ArmyState();
        armyState.Troops.AddRange(Game.State.UserArmy.UserArmy.OutOfCityTroops);
        armyState.Troops.AddRange(Game.State.UserArmy.UserArmy.CityTroops);
        armyState.Troops.AddRange(Game.State.UserArmy.UserArmy.JointAttackTroops);


        return Game.Data.GetInfluenceByArmyState(armyState);
    }

    /// <summary>
    /// Sums descriptor influence over completed levels of every research, using the same level loop
    /// as buildings.
    /// </summary>
    private ulong GetKnowledgeInfluence()
    {
        var count = 0ul;
        foreach (var research in Game.State.ResearchLab.GetAllResearches())
        {
            var desc = Game.Data.GetDescriptorForResearch(research.Research.ResearchId);
            // A research that is not ResearchNormal counts only up to the level below its current one,
            // so an upgrade in progress from 3 to 4 adds the influence of levels 1 to 3.
            var level = research.State == ResearchState.ResearchNormal ? research.Research.Level : research.Research.Level - 1;
            for (var l = level; l >= 1; l--)
            {
                var lvlDesc = desc.Levels.Find(item => item.Level == l);
                count += lvlDesc.Influence;
            }
        }

        return count;
    }

    #region Gui
    /// <summary>
    /// Each GUI helper spawns a widget into the shared container, sets its bindings, then calls
    /// MakeBindReadyAndRebindAll so the widget shows the values set before that call.
    /// </summary>
    private void AddCategory(string title)
    {
        var prefab = SpawnWidget(_itemsContainer, _categoryPrefab, true);
        prefab.SetValue("Title", ScriptLocalization.Get(title));
        prefab.MakeBindReadyAndRebindAll();
    }

    private void AddTitle3(string title1, string title2, string title3)
    {
        var title = SpawnWidget(_itemsContainer, _item3TitlePrefab, true);
        title.SetValue("Title1", ScriptLocalization.Get(title1));
        title.SetValue("Title2", ScriptLocalization.Get(title2));
        title.SetValue("Title3", ScriptLocalization.Get(title3));
        title.MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Takes a title that is already localized or formatted, unlike AddItemValue, which treats its
    /// title as a localization key.
    /// </summary>
    private void AddLocalizedItemValue(string title, string value, bool valueIsNegative = false)
    {
        var prefab = SpawnWidget(_itemsContainer, _item2Prefab, true);
        prefab.SetValue("Title", title);
        prefab.SetValue("Value", value);
        prefab.SetValue("ValueIsNegative", valueIsNegative);
        prefab.MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// The title is a localization key looked up here; the value is shown as given, and
    /// valueIsNegative sets the widget's negative flag.
    /// </summary>
    private void AddItemValue(string title, string value, bool valueIsNegative = false)
    {
        var item = SpawnWidget(_itemsContainer, _item2Prefab, true);
        item.SetValue("Title", ScriptLocalization.Get(title));
        item.SetValue("Value", value);
        item.SetValue("ValueIsNegative", valueIsNegative);
        item.MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Three-column row: a localized title plus two values, each with its own negative flag.
    /// </summary>
    private void AddItem2Value(string title, string value1, string value2, bool value1IsNegative = false, bool value2IsNegative = false)
    {
        var item = SpawnWidget(_itemsContainer, _item3Prefab, true);
        item.SetValue("Title", ScriptLocalization.Get(title));
        item.SetValue("Value1", value1);
        item.SetValue("Value2", value2);
        item.SetValue("Value1IsNegative", value1IsNegative);
        item.SetValue("Value2IsNegative", value2IsNegative);
        item.MakeBindReadyAndRebindAll();
    }
    #endregion
}
