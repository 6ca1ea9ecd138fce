/*
 * Works out which counselor task kinds the player can act on right now and exposes an Enabled or
 * Disables state. The state is tied to the tutorial: it is disabled while the tutorial runs and
 * enabled by its finish callback. Availability is computed by CheckAvailableTask, which sends each
 * task kind to its own check. Those checks read city queues, buildings, army, inventory, boosts
 * and research from Game.State and Game.Data. The task list is rebuilt from scratch on Initialize
 * and on every read of ActiveTasksList. Changes to the list and to the state are broadcast through
 * signals owned by the manager's lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using Utils;

public class ClientCounselorManager : AClientManager {
    /// <summary>
    /// Replaced by a new list on each rebuild, so references handed out earlier do not see later
    /// rebuilds.
    /// </summary>
    private List<CounselorTaskKind> _tasksList = new List<CounselorTaskKind>();

    private Signal _onListChanged;
    private Signal<CounselorState> _onStateChanged;

    private CounselorState _currentState;

    public ClientCounselorManager(Lifetime lifetime)
    {
        dao = lifetime;

        _onListChanged = new Signal(dao);
        _onStateChanged = new Signal<CounselorState>(dao);
    }

    public CounselorState CurrentState { get { return _currentState; } }

    /// <summary>
    /// Every read recomputes all checks, which makes this a fresh snapshot of current game state
    /// rather than a cached value.
    /// </summary>
    public List<CounselorTaskKind> ActiveTasksList
    {
        get
        {
            FillTasksList();

            return _tasksList;
        }
    }

    public override IEnumerator Initialize()
    {
        // The state is set before the list is filled; listeners that subscribe later only see
        // changes made after that point.
        CheckTutorialProgress();

        FillTasksList();

        yield return true;
    }

    private void CheckTutorialProgress()
    {
        if (Game.TutorialManager.TutorialInProgress)
        {
            SetState(CounselorState.Disables);

            Game.TutorialManager.ListernOnTutorialFinished(dao, () =>
            {
                SetState(CounselorState.Enabled);

            });

            // Returning here keeps the counselor disabled until the tutorial-finished callback
            // enables it.
            return;
        }

        SetState(CounselorState.Enabled);
    }

    private void SetState(CounselorState state)
    {
        // Fires even when the state is unchanged, so subscribers may get repeated values.
        _currentState = state;

        _onStateChanged.Fire(_currentState);
    }

    public void ListernOnTasksListChanged(Lifetime lifetime, Action action)
    {
        _onListChanged.Subscribe(lifetime, action);
    }

    public void ListernOnCounselorStateChanged(Lifetime lifetime, Action<CounselorState> action)
    {
        _onStateChanged.Subscribe(lifetime, action);
    }

    private void FillTasksList()
    {
        _tasksList = new List<CounselorTaskKind>();

        // Enum.GetValues yields values sorted by their numeric value, so the list comes out in the
        // same order that Sort gives in UpdateTaskKind.
        foreach (CounselorTaskKind taskKind in Enum.GetValues(typeof(CounselorTaskKind)))
        {
            if (CheckAvailableTask(taskKind))
            {
                _tasksList.Add(taskKind);
            }
        }
    }

    /// <summary>
    /// Drops the kind once, re-adds it only if it is still available, re-sorts, then fires the list
    /// signal. The signal fires even when membership did not change.
    /// </summary>
    private void UpdateTaskKind(CounselorTaskKind taskKind)
    {
        if (_tasksList.Contains(taskKind))
        {
            _tasksList.Remove(taskKind);
        }

        if (CheckAvailableTask(taskKind))
        {
            _tasksList.Add(taskKind);
        }

        _tasksList.Sort();

        _onListChanged.Fire();
    }

    private bool CheckAvailableTask(CounselorTaskKind taskKind)
    {
        switch (taskKind)
        {
            case CounselorTaskKind.Alliance:
                return CheckJoinAllianceAvailable();
            case CounselorTaskKind.Build:
                return CheckBuildAvailable();
            case CounselorTaskKind.Research:
                return CheckResearchAvailable();
            case CounselorTaskKind.March:
                return CheckMarchAvailable();
            case CounselorTaskKind.Monster:
                return CheckMonsterAvailable();
            case CounselorTaskKind.HeroSkills:
                return CheckHeroSkillsAvailable();
            case CounselorTaskKind.Train:
                return CheckTrainAvailable();
            case CounselorTaskKind.Beast:
                return CheckBeastAvailable();
            case CounselorTaskKind.FuseMaterials:
                return CheckFuseMaterialsAvailable();
            case CounselorTaskKind.Craft:
                return CheckCraftAvailable();
            case CounselorTaskKind.FuseGems:
                return CheckFuseGemsAvailable();
            case CounselorTaskKind.GemsInsert:
                return CheckGemsInsertAvailable();
            case CounselorTaskKind.Ladder:
                return CheckLaddersAvailable();
            // Task kinds without a dedicated check are never offered.
            default:
                return false;
        }
    }

    private bool CheckJoinAllianceAvailable()
    {
        return Game.State.AlliancesManager.UserAllianceInfo == null;
    }

    private bool CheckBuildAvailable()
    {
        // The build queue must be empty and there must be either a building below its descriptor's
        // max level or a free city cell.
        return Game.State.City.CheckQueueIsEmpty() && (Game.State.City.GetAllBuildings().Any(building => building.Building.Level < GetMaxBuildingLevel(building.Building.BuildingType)) || (Game.State.City.GetEmptyCityCells()).Count > 0);
    }

    private int GetMaxBuildingLevel(BuildingType buldingType)
    {
        return Game.Data.GetAllBuildingDescriptors().Find(desc => desc.BuildingType == buldingType).MaxLevel;
    }

    private bool CheckResearchAvailable()
    {
        return Game.State.ResearchLab.CheckQueueIsEmpty() && Game.State.ResearchLab.GetAllResearches().Any(res => res.Research.Level < GetMaxResearchLevel(res.Research.ResearchId));
    }

    private int GetMaxResearchLevel(string researchId)
    {
        return Game.Data.GetAllResearches().Find(res => res.ResearchId == researchId).MaxLevel;
    }

    private bool CheckMarchAvailable()
    {
        // Both march and monster checks need a free march slot, meaning the MarchesNumberValue boost
        // is strictly greater than the marches already out.
        var value = Game.State.BoostsBag.GetCurrentValue(BoostKind.MarchesNumberValue) > (ulong)Game.State.MapManager.Context.UserMarches.Count;

        // Also requires at least one non-trap troop with a nonzero amount in the city, because
        // traps cannot march.
        value &= Game.State.UserArmy.CityArmy.Any(troop => troop.CombatUnitType.Kind != CombatUnitKind.Trap && troop.Amount != 0);

        return value;
    }

    private bool CheckMonsterAvailable()
    {
        var value = Game.State.BoostsBag.GetCurrentValue(BoostKind.MarchesNumberValue) > (ulong)Game.State.MapManager.Context.UserMarches.Count;

        // Energy must be at least the SpendEnergy boost value: 10 energy against a cost of 10
        // passes.
        value &= Game.State.Inventory.Energy.Count >=  Game.State.BoostsBag.GetCurrentValue(BoostKind.SpendEnergy);

        return value;
    }

    private bool CheckHeroSkillsAvailable()
    {
        // True when either kind of hero skill point is left to spend.
        return Game.State.Inventory.HeroSkillPoints.Count + Game.State.Inventory.HeroSkillPointsInvaders.Count != 0;
    }

    private bool CheckTrainAvailable()
    {
        // Food must exceed 100, so exactly 100 fails.
        return Game.State.UserArmy.IsTrainQueueEmpty() && Game.State.Inventory.Food.Count > 100;
    }

    private bool CheckBeastAvailable()
    {
        if (!Game.State.City.BuildingContstructed(BuildingType.Menagerie))
        {
            return false;
        }

        // Sums beast size over training, beast training, city, healing, out-of-city and wounded
        // troops. Each entry adds amount times descriptor size, so 3 beasts of size 5 add 15.
        var total = Game.State.UserArmy.Training.Concat(Game.State.UserArmy.BeastTraining).Concat(Game.State.UserArmy.CityArmy).Concat(Game.State.UserArmy.HealingArmy).Concat(Game.State.UserArmy.OutOfCityArmy).Concat(Game.State.UserArmy.WoundedArmy)
            .Where(troop => troop.CombatUnitType.Kind == CombatUnitKind.Beasts)
            .Sum(troop => (int)(troop.Amount * Game.Data.GetDescriptorForCombatUnit(troop.CombatUnitType).Size));

        // There must be room left: the BeastsMaxAliveNumberValue boost must be strictly above the size
        // already used.
        var value = (int) Game.State.BoostsBag.GetCurrentValue(BoostKind.BeastsMaxAliveNumberValue) > total;

        value &= Game.State.UserArmy.IsBeastsTrainQueueEmpty();
        value &= Game.State.Inventory.Food.Count > 100;

        return value;
    }

    private bool CheckFuseMaterialsAvailable()
    {
        if (!Game.State.City.BuildingContstructed(BuildingType.Forge))
        {
            return false;
        }

        // Fusing takes at least four of a material, and Legendary or higher is excluded.
        return Game.State.Inventory.GetMaterials().Any(material => material.Rarity < ItemRarityKind.Legendary && material.Count >= 4);
    }

    private bool CheckCraftAvailable()
    {
        if (!Game.State.City.BuildingContstructed(BuildingType.Forge))
        {
            return false;
        }

        // Crafting needs both the Forge and at least one level of research "Tech101".
        if (!CheckHaveResearch("Tech101"))
        {
            return false;
        }

        // Stops at the first recipe, under any equipment kind, whose filtered output has every
        // ingredient present.
        foreach (EquipmentKind equipmentKind in Enum.GetValues(typeof(EquipmentKind)))
        {
            var recipes = Game.Data.GetAllCraftRecipes()
                .Where(e => InFilter(e.EquipmentDescriptorCroppedId, equipmentKind))
                .ToList();

            foreach (var costRecipe in recipes)
            {
                var presentIngredients = 0;
                foreach (var mat in costRecipe.CroppedIngredientIds)
                {
                    // Only checks that some inventory item has this ingredient id, not how many
                    // are held. A recipe with 3 ingredients, all present, passes.
                    presentIngredients += Game.State.Inventory.AllItems().Any(item => item.CroppedId.Equals(mat)) ? 1 : 0;
                }
                if (presentIngredients == costRecipe.CroppedIngredientIds.Count)
                {
                    return true;
                }
            }

        }

        return false;
    }

    private bool InFilter(string equipmentId, EquipmentKind _equipmentKind)
    {
        var equipmentDescriptor = Game.Data.GetEquipmentItemDescriptor(equipmentId);

        if (equipmentDescriptor == null)
        {
            return false;
        }

        // Tier 0 descriptors are never treated as craftable.
        if (equipmentDescriptor.Tier == 0)
        {
            return false;
        }
        // Set equipment is also capped by the SetTierUnlock boost; items outside a set only
        // face the ItemTierUnlock cap below.
        if (!StringUtil.IsNullOrEmpty(equipmentDescriptor.CroppedSetId) &&
            Game.State.BoostsBag.GetCurrentValue(BoostKind.SetTierUnlock) <
            (ulong) equipmentDescriptor.Tier)
        {
            return false;
        }

        // The tier must not exceed the ItemTierUnlock boost: tier 3 with an unlock of 2 fails, and
        // tier 2 passes.
        return equipmentDescriptor.CanCraft && equipmentDescriptor.EquipmentSlot.IsInCategory(_equipmentKind) &&
               Game.State.BoostsBag.GetCurrentValue(BoostKind.ItemTierUnlock) >=
               (ulong) equipmentDescriptor.Tier;
    }

    private bool CheckFuseGemsAvailable()
    {
        if (!Game.State.City.BuildingContstructed(BuildingType.Workshop))
        {
            return false;
        }

        // The GemMaxFuseRarityValue boost is cast to the rarity enum; only gems strictly below it, held
        // four or more at a time, count as fusable.
        var maxRarity = (ItemRarityKind) Game.State.BoostsBag.GetCurrentValue(BoostKind.GemMaxFuseRarityValue);

        return Game.State.Inventory.GetGems().Any(gem => gem.Rarity < maxRarity && gem.Count >= 4);
    }

    private bool CheckGemsInsertAvailable()
    {
        if (!Game.State.City.BuildingContstructed(BuildingType.Workshop))
        {
            return false;
        }

        if (!Game.State.City.BuildingContstructed(BuildingType.Forge))
        {
            return false;
        }

        if (!CheckHaveResearch("Tech101"))
        {
            return false;
        }

        if (Game.State.Inventory.GetGems().Count == 0)
        {
            return false;
        }

        foreach (EquipmentKind equipmentKind in Enum.GetValues(typeof(EquipmentKind)))
        {
            // An item still counts when it holds fewer gems than the slot count derived from its
            // id by KindToSlotsAmount.
            if (Game.State.Inventory.GetEquipmentItems(equipmentKind).Any(item => item.InsertedGems.Count < new ItemId(item.EquipmentDescriptorWithLevelCroppedId).KindToSlotsAmount()))
            {
                return true;
            }
        }

        return false;
    }

    private bool CheckHaveResearch(string researchId)
    {
        var researchInfo = Game.State.ResearchLab.GetResearch(researchId);
        // A research counts as owned once it has at least level 1.
        return researchInfo.Research.Level > 0;
    }

    private bool CheckLaddersAvailable()
    {
        // GetLadders gives null for the kinds it doesn't sort (Event among them), as for no calendar.
        var ladders = Game.State.EventsCalendarManager.GetLadders(LadderTimeKind.Event);
        return ladders != null && ladders.Count > 0;
    }
}
