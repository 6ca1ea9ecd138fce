/*
 * Turns a campaign quest's descriptor into what the quest UI shows and does: a short task line, a
 * longer description, reward text, an icon, a button label and a click action. Most methods cast
 * Descriptor.QuestKind to CampaignQuestKindEnum and switch on it. They build localization keys
 * from the enum name plus suffixes such as _Name, _Desc or _ActionButtonText, or icon keys that
 * start with cq_. NeedInternalAction decides whether a kind gets an action and InternalAction
 * builds it; both read the tutorial flag from the campaign manager, so their switches must be kept
 * in step. GoToKingdom and GoToCity move the player between the two game states when an action
 * needs it.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using MelteLio.StrategyX.Common.Api;
using I2.Loc;
using UnityEngine;
using AgeOfPhoenix.Client.System.Scripts;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// Extension methods on CampaignQuestState with no state of their own; each reads the quest's
    /// Descriptor, and the action methods also reach global Game services.
    /// </summary>
    public static class CampaignQuestStateEx
    {
        /// <summary>
        /// Builds the short task line. The key is the enum name plus _Name, with the item id placed
        /// between them for item-bound kinds, and the localized text's placeholders are then filled
        /// from the descriptor. Kinds without a case fall to default, which uses the plain
        /// kind_Name key with no arguments.
        /// </summary>
        public static string GetTask(this CampaignQuestState state)
        {
            var kind = (CampaignQuestKindEnum)state.Descriptor.QuestKind;

            switch (kind)
            {
                case CampaignQuestKindEnum.Q_FarmCompletely:
                {
                    var format = "<color=#DFB961FF>{0}</color>";
                    // For CurrentPoints 3 and Goal 10 this gives "(3/10)" inside the color tag,
                    // which becomes argument {0} of the localized text.
                    var done = string.Format(format, "(" + state.CurrentPoints + "/" + state.Goal + ")");
                    // The inner Format uses only {1}, the item id, and ignores {0}; with item id 5
                    // the key becomes Q_FarmCompletely_5_Name.
                    return string.Format(ScriptLocalization.Get(string.Format(kind + "_{1}_Name", kind, state.Descriptor.InventoryItemId.Id)), done);
                }
                // Both kinds read only the per-item key and pass no progress or amount into the
                // text.
                case CampaignQuestKindEnum.Q_ResourceDelta:
                case CampaignQuestKindEnum.Q_FarmResources:
                    return ScriptLocalization.Get(string.Format(kind + "_{0}_Name", state.Descriptor.InventoryItemId.Id));
                case CampaignQuestKindEnum.Q_TrainTroops:
                {
                    // Casts the stored number to CombatUnitKind and uses its name with a lowercase
                    // _name suffix, unlike the _Name keys used for quest kinds.
                    var combat = ScriptLocalization.Get(((CombatUnitKind)state.Descriptor.CombatUnitKind).ToString() + "_name");
                    return string.Format(ScriptLocalization.Get(kind + "_Name"), combat);
                }
                case CampaignQuestKindEnum.Q_ConstructBuilding:
                case CampaignQuestKindEnum.BuildingUpgrade:
                case CampaignQuestKindEnum.InventoryBuildingUpgrade:
                case CampaignQuestKindEnum.Q_SpyNpc:
                case CampaignQuestKindEnum.Q_HaveSpecificTroops:
                case CampaignQuestKindEnum.Q_HaveTotalTroops:
                case CampaignQuestKindEnum.BuildingOrItemUpgrade:
                    // These kinds show fixed text with no arguments.
                    return ScriptLocalization.Get(kind + "_Name");
                case CampaignQuestKindEnum.Q_HelpAllies:
                case CampaignQuestKindEnum.Q_DestroyArmy:
                case CampaignQuestKindEnum.Q_SendReinforcementToAllianceHall:
                case CampaignQuestKindEnum.Q_KillAmountOfUnitsAtAllianceHall:
                    // Value is passed as is here, not through ToCommaString as the spend case
                    // does.
                    return string.Format(ScriptLocalization.Get(kind + "_Name"), state.Descriptor.Value);
                case CampaignQuestKindEnum.Q_HaveInventoryItemAmount:
                {
                    // Wraps the item id in an InventoryItem with amount 1 to get its localized
                    // name, which fills {0}.
                    var id = InventoryItemEx.GetLocalizedName(new InventoryItem(state.Descriptor.InventoryItemId.Id, 1));
                    return string.Format(ScriptLocalization.Get(kind + "_Name"), id);
                }
                case CampaignQuestKindEnum.UniqueAreaScan:
                    // The key comes from OptionalLocalization, not from the kind, so each scan
                    // quest can carry its own text.
                    return ScriptLocalization.Get(state.Descriptor.OptionalLocalization + "_Name");
                case CampaignQuestKindEnum.Q_HaveBuilding:
                    // {0} is the localized building type name and {1} the building level.
                    return string.Format(ScriptLocalization.Get(kind + "_Name"),
                        ScriptLocalization.Get(state.Descriptor.Building.BuildingType + "_Name"), state.Descriptor.Building.Level);
                case CampaignQuestKindEnum.Q_DoResearch:
                    // {0} is the research's localized name, reached through an ItemId built from
                    // ResearchId.
                    return string.Format(ScriptLocalization.Get(kind + "_Name"), new ItemId(state.Descriptor.Research.ResearchId).GetLocalizedName());
                case CampaignQuestKindEnum.Q_SpendResources:
                    // The per-item key receives Value, formatted by ToCommaString, as {0}.
                    return string.Format(ScriptLocalization.Get(string.Format(kind + "_{0}_Name", state.Descriptor.InventoryItemId.Id)), state.Descriptor.Value.ToCommaString());
                default:
                    return ScriptLocalization.Get(kind + "_Name");
            }
        }

        /// <summary>
        /// Same key scheme as GetTask with _Desc in place of _Name, but the arguments differ per
        /// kind, so the placeholders in each localized text must match the order passed here.
        /// </summary>
        public static string GetDetailedTask(this CampaignQuestState state)
        {
            var kind = (CampaignQuestKindEnum)state.Descriptor.QuestKind;

            switch (kind)
            {
                case CampaignQuestKindEnum.Q_FarmCompletely:
                {   
                    // Unlike GetTask, this passes the target Value rather than current progress.
                    return string.Format(ScriptLocalization.Get(string.Format(kind + "_{0}_Desc", state.Descriptor.InventoryItemId.Id)), state.Descriptor.Value.ToCommaString());
                }
                case CampaignQuestKindEnum.Q_ResourceDelta:
                    return ScriptLocalization.Get(string.Format(kind + "_{0}_Desc", state.Descriptor.InventoryItemId.Id));
                case CampaignQuestKindEnum.Q_FarmResources:
                    return string.Format(ScriptLocalization.Get(string.Format(kind + "_{0}_Desc", state.Descriptor.InventoryItemId.Id)), state.Descriptor.Value.ToCommaString());
                case CampaignQuestKindEnum.Q_HaveBuilding:
                {
                    // Three arguments: {0} the building name, {1} Value, {2} the building level.
                    return string.Format(ScriptLocalization.Get(kind + "_Desc"),
                        ScriptLocalization.Get(state.Descriptor.Building.BuildingType + "_Name"), state.Descriptor.Value.ToCommaString(), state.Descriptor.Building.Level);
                }
                case CampaignQuestKindEnum.Q_DoResearch:
                {
                    // {1} is the research level from the descriptor.
                    return string.Format(ScriptLocalization.Get(kind + "_Desc"), new ItemId(state.Descriptor.Research.ResearchId).GetLocalizedName(), state.Descriptor.Research.Level);
                }
                case CampaignQuestKindEnum.Q_SpendResources:
                    return string.Format(ScriptLocalization.Get(string.Format(kind + "_{0}_Desc", state.Descriptor.InventoryItemId.Id)), state.Descriptor.Value.ToCommaString());
                case CampaignQuestKindEnum.Q_HaveTotalTroops:
                case CampaignQuestKindEnum.BuildingOrItemUpgrade:
                case CampaignQuestKindEnum.Q_SendResourcesToNpc:
                case CampaignQuestKindEnum.Q_SendReinforcementToNpc:
                    // {0} is Value formatted by ToCommaString.
                    return string.Format(ScriptLocalization.Get(kind + "_Desc"), state.Descriptor.Value.ToCommaString());
                case CampaignQuestKindEnum.Q_HaveSpecificTroops:                
                case CampaignQuestKindEnum.Q_TrainTroops:
                    // Q_HaveSpecificTroops shares this case, so its text also gets the combat unit name in {1},
                    // with the amount in {0}.
                    string unit = ScriptLocalization.Get(((CombatUnitKind)state.Descriptor.CombatUnitKind) + "_name");
                    return string.Format(ScriptLocalization.Get(kind + "_Desc"), state.Descriptor.Value.ToCommaString(), unit);
                case CampaignQuestKindEnum.Q_ConstructBuilding:
                case CampaignQuestKindEnum.BuildingUpgrade:
                case CampaignQuestKindEnum.InventoryBuildingUpgrade:
                case CampaignQuestKindEnum.Q_SpyNpc:
                    return ScriptLocalization.Get(kind + "_Desc");
                case CampaignQuestKindEnum.Q_HelpAllies:
                case CampaignQuestKindEnum.Q_DestroyArmy:
                case CampaignQuestKindEnum.Q_SendReinforcementToAllianceHall:
                case CampaignQuestKindEnum.Q_KillAmountOfUnitsAtAllianceHall:
                    return string.Format(ScriptLocalization.Get(kind + "_Desc"), state.Descriptor.Value);
                case CampaignQuestKindEnum.Q_HaveInventoryItemAmount:
                {
                    var id = InventoryItemEx.GetLocalizedName(new InventoryItem(state.Descriptor.InventoryItemId.Id, 1));
                    return string.Format(ScriptLocalization.Get(kind + "_Desc"), id);
                }
                case CampaignQuestKindEnum.UniqueAreaScan:
                    // Uses OptionalLocalization like the scan case in GetTask.
                    return ScriptLocalization.Get(state.Descriptor.OptionalLocalization + "_Desc");
                default:
                    return ScriptLocalization.Get(kind + "_Desc"); 
            }
        }

        /// <summary>
        /// Formats ProgressDelta with ToCommaString, wraps it with a trailing space in color and
        /// size markup, and places the result as {0} of C_QuestReward_Text.
        /// </summary>
        public static string GetRewardText(this CampaignQuestState state)
        {
            var amount = "<color=#F1E2B4FF><size=36>{0} </size></color>";
            return string.Format(ScriptLocalization.Get("C_QuestReward_Text"),
                (string.Format(amount, state.Descriptor.ProgressDelta.ToCommaString())));
        }

        /// <summary>
        /// Chooses a sprite key that starts with cq_ and loads it through IconPreloader. Only the
        /// default branch checks for null and falls back to cq_army_bonus; the other branches
        /// return whatever the preloader gives.
        /// </summary>
        public static AsyncSprite GetIcon(this CampaignQuestState state)
        {
            // Placed in front of every key below.
            var suffix = "cq_";

            var kind = (CampaignQuestKindEnum)state.Descriptor.QuestKind;
            switch (kind)
            {
                case CampaignQuestKindEnum.Q_FarmCompletely:
                case CampaignQuestKindEnum.Q_ResourceDelta:
                case CampaignQuestKindEnum.Q_FarmResources:
                    // Resource kinds share one icon per item id; item 5 gives cq_5.
                    return IconPreloader.LoadExternalSprite(suffix + state.Descriptor.InventoryItemId.Id);
                case CampaignQuestKindEnum.Q_SpendResources:
                    // Spending uses a separate Spend_ icon per item, e.g. cq_Spend_5.
                    return IconPreloader.LoadExternalSprite(suffix + "Spend_" + state.Descriptor.InventoryItemId.Id);
                case CampaignQuestKindEnum.Q_HaveBuilding:
                    return IconPreloader.LoadExternalSprite(suffix + state.Descriptor.Building.BuildingType);
                case CampaignQuestKindEnum.Q_DoResearch:
                    // Research quests use one fixed icon key, whatever the research.
                    return IconPreloader.LoadExternalSprite(suffix + "q_optional_localization_3");
                case CampaignQuestKindEnum.Q_HaveSpecificTroops:
                case CampaignQuestKindEnum.Q_TrainTroops:
                    // Appends the CombatUnitKind name, so both troop kinds share one icon per unit
                    // type.
                    return IconPreloader.LoadExternalSprite(suffix + (CombatUnitKind)state.Descriptor.CombatUnitKind);
                case CampaignQuestKindEnum.UniqueAreaScan:
                    return IconPreloader.LoadExternalSprite(suffix + state.Descriptor.OptionalLocalization);
                case CampaignQuestKindEnum.Q_ConstructBuilding:
                case CampaignQuestKindEnum.BuildingUpgrade:
                case CampaignQuestKindEnum.InventoryBuildingUpgrade:
                case CampaignQuestKindEnum.Q_SpyNpc:
                case CampaignQuestKindEnum.Q_HaveTotalTroops:
                case CampaignQuestKindEnum.BuildingOrItemUpgrade:
                    // The enum name is passed through ToUnderscore to form the key.
                    return IconPreloader.LoadExternalSprite(suffix + kind.ToString().ToUnderscore());
                default:
                    // Uses state.Descriptor.QuestKind.ToString() directly rather than the cast
                    // kind. If that sprite comes back null, cq_army_bonus is loaded instead.
                    var res = IconPreloader.LoadExternalSprite(suffix + state.Descriptor.QuestKind.ToString().ToUnderscore());
                    if (res == null)
                    {
                        res = IconPreloader.LoadExternalSprite("cq_army_bonus");
                    }
                    return res;
            }
        }

        /// <summary>
        /// Every kind uses its name plus _ActionButtonText; there is no per-kind switch.
        /// </summary>
        public static string GetActionButtonText(this CampaignQuestState state)
        {
            var kind = (CampaignQuestKindEnum)state.Descriptor.QuestKind;
            const String suffix = "_ActionButtonText";
            return ScriptLocalization.Get(kind + suffix);
        }

        /// <summary>
        /// Tells whether a quest has a click action. With the tutorial enabled only four kinds
        /// qualify, otherwise a longer list does. Each kind returning true has a case in
        /// InternalAction, which returns null for kinds without one.
        /// </summary>
        public static bool NeedInternalAction(this CampaignQuestState state)
        {
            var type = (CampaignQuestKindEnum)state.Descriptor.QuestKind;

            // Tutorial mode narrows the set; Q_HaveTotalTroops, for example, has an action outside
            // the tutorial but not inside it.
            if (Game.State.CampaignManager.IsTutorialEnabled())
            {
                switch (type)
                {
                    case CampaignQuestKindEnum.Q_TrainTroops:
                    case CampaignQuestKindEnum.Q_SpendResources:
                    case CampaignQuestKindEnum.Q_HaveBuilding:
                    case CampaignQuestKindEnum.Q_SpyNpc:
                        return true;
                }

                return false;
            }

            switch (type)
            {
                case CampaignQuestKindEnum.Q_TrainTroops:
                case CampaignQuestKindEnum.Q_SpendResources:
                case CampaignQuestKindEnum.Q_HaveInventoryItemAmount:
                case CampaignQuestKindEnum.Q_HaveBuilding:
                case CampaignQuestKindEnum.Q_SpyNpc:
                case CampaignQuestKindEnum.Q_HaveTotalTroops:
                case CampaignQuestKindEnum.Q_DoResearch:
                case CampaignQuestKindEnum.Q_EnterOrCreateAlliance:
                case CampaignQuestKindEnum.Q_HelpAllies:
                case CampaignQuestKindEnum.Q_AttackEnemySatellite:
                case CampaignQuestKindEnum.Q_DestroyArmy:
                case CampaignQuestKindEnum.Q_WinBattleWithUser:
                case CampaignQuestKindEnum.Q_SpyUserCity:
                case CampaignQuestKindEnum.Q_CraftEquipmentItem:
                case CampaignQuestKindEnum.Q_AttackAllianceHall:
                case CampaignQuestKindEnum.Q_CaptureAllianceHall:
                case CampaignQuestKindEnum.Q_JointAllianceHallAttack:
                case CampaignQuestKindEnum.Q_ControlAllianceHallWhenShieldUp:
                case CampaignQuestKindEnum.Q_SendReinforcementToAllianceHall:
                case CampaignQuestKindEnum.Q_KillAmountOfUnitsAtAllianceHall:
                case CampaignQuestKindEnum.Q_SendResourcesToNpc:
                case CampaignQuestKindEnum.Q_SendReinforcementToNpc:
                case CampaignQuestKindEnum.Q_DestroyNpcOrcsVillage:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds the click handler without running it. The request carrying QuestId is made once
        /// here and captured by the RPC closures. Some lookups happen now rather than on click: the
        /// craft recipe, and the tabs bound as method groups, since a delegate made from obj.Open
        /// evaluates obj when it is created. Kinds without a case return null.
        /// </summary>
        public static Action InternalAction(this CampaignQuestState state)
        {
            var type = (CampaignQuestKindEnum)state.Descriptor.QuestKind;
            var request = new CampaignActOrQuestRequest {QuestId = state.QuestId};
            switch (type)
            {
                case CampaignQuestKindEnum.Q_AttackAllianceHall:
                case CampaignQuestKindEnum.Q_CaptureAllianceHall:
                case CampaignQuestKindEnum.Q_JointAllianceHallAttack:
                case CampaignQuestKindEnum.Q_ControlAllianceHallWhenShieldUp:
                case CampaignQuestKindEnum.Q_SendReinforcementToAllianceHall:
                case CampaignQuestKindEnum.Q_KillAmountOfUnitsAtAllianceHall:
                    // Every alliance hall kind opens the same popup.
                    return () => Game.UI.OpenPopup(PopupId.AllianceHallPopUp);
                case CampaignQuestKindEnum.Q_CraftEquipmentItem:
                    // The recipe is looked up from QuestTarget when the action is built, not when
                    // it runs.
                    var recipe = Game.Data.GetCraftRecipeDescriptor(state.Descriptor.QuestTarget);                   
                    return () => Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem).Open(recipe);
                case CampaignQuestKindEnum.Q_HaveInventoryItemAmount:                  
                    return () =>
                    {
                        // Opens tab 1 of the Watchtower on invader locations.
                        Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1)
                            .Open(ELocationType.Invader);
                    };
                case CampaignQuestKindEnum.Q_EnterOrCreateAlliance:
                    // GetTab runs now; the returned delegate only calls Open on that tab.
                    return Game.UI.GetTab<Alliance_ListTab>(WindowId.AllianceCreate, 1).Open;
                case CampaignQuestKindEnum.Q_HelpAllies:
                    return Game.UI.Manager.GetTab(WindowId.AllianceHelpUpgrade, 0).Open;
                case CampaignQuestKindEnum.Q_AttackEnemySatellite:
                    return () =>
                    {                       
                        Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1)
                            .Open(ELocationType.Satellite);
                    };
                case CampaignQuestKindEnum.Q_DestroyArmy:
                case CampaignQuestKindEnum.Q_WinBattleWithUser:
                case CampaignQuestKindEnum.Q_SpyUserCity:
                    return () =>
                    {
                        Game.UI.GetTab<Watchtower_NavigatorTab>(WindowId.Watchtower, 1)
                            .Open(ELocationType.Town);
                    };
                case CampaignQuestKindEnum.Q_DoResearch:
                    return Game.UI.Manager.GetTab(WindowId.Academy, 1).Open;
                case CampaignQuestKindEnum.Q_SendResourcesToNpc:
                    return () =>
                    {
                        // Asks the server where the quest's NPC is; a false nested Result sends
                        // the player toward the kingdom view instead.
                        Game.Rpc.GetNpcLocationForQuest(request).Then(result =>
                        {
                            if (!result.Result.Result)
                            {
                                GoToKingdom();
                            }
                            else
                            {
                                // This passes the full Goal, not what is left. Compare
                                // Q_SendReinforcementToNpc below.
                                Game.UI.GetTab<Market_ResourcesHelpTab>(WindowId.MarketResourcesHelp).OpenForNpc(result.Location, (ulong)state.Goal);
                            }
                        });
                    };
                case CampaignQuestKindEnum.Q_SendReinforcementToNpc:
                    return () =>
                    {
                        Game.Rpc.GetNpcLocationForQuest(request).Then(result =>
                        {
                            if (!result.Result.Result)
                            {
                                GoToKingdom();
                            }
                            else
                            {
                                // Passes what is left to send: Goal 500 with CurrentPoints 200
                                // gives 300.
                                Game.UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy).OpenCampaignSpendArmy(result.Location, request, (ulong)(state.Goal - state.CurrentPoints));
                            }
                        });
                    };
                case CampaignQuestKindEnum.Q_SpendResources:
                    return () =>
                    {
                        // Sends the quest action directly; a false result shows the
                        // not-enough-resources dialog, and success shows nothing here.
                        Game.Rpc.DoCampaignAction(request).Then(
                            result =>
                            {
                                if (!result.Result)
                                {
                                    Game.UI.OpenPopup(PopupId.OkDialogPopUp, new OkContent.Data()
                                    {
                                        Content = I2.Loc.ScriptLocalization.ErrorMessages.NotEnoughResources
                                    });
                                }
                            });
                    };
                case CampaignQuestKindEnum.Q_SpyNpc:
                case CampaignQuestKindEnum.Q_DestroyNpcOrcsVillage:
                    return () =>
                    {
                        Game.Rpc.GetNpcLocationForQuest(request).Then(result =>
                        {
                            if (!result.Result.Result)
                            {
                                GoToKingdom();
                            }
                            else
                            {
                                // On success the returned location is opened directly.
                                result.Location.Open();
                            }
                        });
                    };
                case CampaignQuestKindEnum.Q_HaveBuilding:
                    {
                        // In the tutorial the action goes to the city, reports the quest to the UI
                        // manager as a tutorial action, then closes all windows.
                        if (Game.State.CampaignManager.IsTutorialEnabled())
                        {
                            return () =>
                            {
                                GoToCity();
                                Game.UI.Manager.NotifyOnTutorialAction(state);
                                Game.UI.Manager.CloseAll();
                            };
                        }

                        // Outside the tutorial the action comes from the tutorial manager for this
                        // quest.
                        return Game.TutorialManager.StartCampaignQuestTutorial(state);
                    }
                case CampaignQuestKindEnum.Q_TrainTroops:
                case CampaignQuestKindEnum.Q_HaveTotalTroops:
                    {
                        if (Game.State.CampaignManager.IsTutorialEnabled())
                        {
                            return () =>
                            {
                                // Here windows close before the tutorial notification, the reverse
                                // of the building case.
                                Game.UI.Manager.CloseAll();
                                Game.UI.Manager.NotifyOnTutorialAction(state);
                            };
                        }

                        // Outside the tutorial it opens tab 1 of the wide barracks window.
                        return Game.UI.Manager.GetTab(WindowId.BarracksWide, 1).Open;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// From the city it switches to the kingdom; already in the kingdom it only closes all
        /// windows; in any other state it does nothing.
        /// </summary>
        private static void GoToKingdom()
        {
            if (Game.Manager.CurrentState == GameState.City)
            {
                Game.Manager.SwitchState(GameState.Kingdom);
            }
            else if (Game.Manager.CurrentState == GameState.Kingdom)
            {
                Game.UI.Manager.CloseAll();
            }
        }

        /// <summary>
        /// Mirror of GoToKingdom toward the city: switches from the kingdom, closes windows in the
        /// city, and otherwise does nothing.
        /// </summary>
        private static void GoToCity()
        {
            if (Game.Manager.CurrentState == GameState.Kingdom)
            {
                Game.Manager.SwitchState(GameState.City);
            }
            else if (Game.Manager.CurrentState == GameState.City)
            {
                Game.UI.Manager.CloseAll();
            }
        }

        public static int GetId(this CampaignQuestState state)
        {
            return (int) state.QuestId.Id;
        }
    }
}
