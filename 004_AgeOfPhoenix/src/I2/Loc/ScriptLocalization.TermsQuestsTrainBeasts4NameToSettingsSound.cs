/*
 * Exposes a run of text keys as static read-only properties of ScriptLocalization, and each getter
 * hands its own key string to Get and returns whatever Get returns. No field or other state is
 * held here, so every read makes a fresh Get call and nothing is cached by these properties. Any
 * change behind Get shows up on the next read. The key literal in each getter matches its property
 * name character for character. The entries run in ordinal order of those keys, where '_' sorts
 * after capital letters but before lower-case ones. Because the class is static and partial,
 * callers reach each entry as ScriptLocalization.Name with no instance to create.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// This line shows the pattern every entry below follows: a getter with no setter, so
        /// callers can read a value but never assign one. The key is a plain string literal, not
        /// nameof. Renaming the property therefore leaves the looked-up key unchanged, while
        /// editing the literal changes which text Get is asked for.
        /// </summary>
        public static string Quests_TrainBeasts4_Name { get { return Get("Quests_TrainBeasts4_Name"); } }
        /// <summary>
        /// Desc and Name come as separate keys for each numbered step, so a title and its
        /// description are two independent Get calls. For example, showing both texts for
        /// TrainCavalry1 takes two reads, one per key.
        /// </summary>
        public static string Quests_TrainCavalry1_Desc { get { return Get("Quests_TrainCavalry1_Desc"); } }
        public static string Quests_TrainCavalry1_Name { get { return Get("Quests_TrainCavalry1_Name"); } }
        public static string Quests_TrainCavalry2_Desc { get { return Get("Quests_TrainCavalry2_Desc"); } }
        public static string Quests_TrainCavalry2_Name { get { return Get("Quests_TrainCavalry2_Name"); } }
        public static string Quests_TrainCavalry3_Desc { get { return Get("Quests_TrainCavalry3_Desc"); } }
        public static string Quests_TrainCavalry3_Name { get { return Get("Quests_TrainCavalry3_Name"); } }
        public static string Quests_TrainCavalry4_Desc { get { return Get("Quests_TrainCavalry4_Desc"); } }
        public static string Quests_TrainCavalry4_Name { get { return Get("Quests_TrainCavalry4_Name"); } }
        /// <summary>
        /// Quests_TrainDescTemplate sorts here, between the Cavalry and Infantry entries, because
        /// ordering follows the key's characters and 'D' falls between 'C' and 'I'. A duplicate
        /// property name would fail to compile. Two different property names holding the same
        /// literal would compile without complaint, and both would return the same text.
        /// </summary>
        public static string Quests_TrainDescTemplate { get { return Get("Quests_TrainDescTemplate"); } }
        public static string Quests_TrainInfantry1_Desc { get { return Get("Quests_TrainInfantry1_Desc"); } }
        public static string Quests_TrainInfantry1_Name { get { return Get("Quests_TrainInfantry1_Name"); } }
        public static string Quests_TrainInfantry2_Desc { get { return Get("Quests_TrainInfantry2_Desc"); } }
        public static string Quests_TrainInfantry2_Name { get { return Get("Quests_TrainInfantry2_Name"); } }
        public static string Quests_TrainInfantry3_Desc { get { return Get("Quests_TrainInfantry3_Desc"); } }
        public static string Quests_TrainInfantry3_Name { get { return Get("Quests_TrainInfantry3_Name"); } }
        public static string Quests_TrainInfantry4_Desc { get { return Get("Quests_TrainInfantry4_Desc"); } }
        public static string Quests_TrainInfantry4_Name { get { return Get("Quests_TrainInfantry4_Name"); } }
        /// <summary>
        /// Quests_TrainNameTemplate is a key of its own. Nothing here combines it with the numbered
        /// Train entries or fills in any values, so the string is returned exactly as Get yields
        /// it.
        /// </summary>
        public static string Quests_TrainNameTemplate { get { return Get("Quests_TrainNameTemplate"); } }
        /// <summary>
        /// The Siege keys follow the same scheme as Cavalry and Infantry: steps 1 to 4, each with a
        /// Desc and a Name property, giving eight getters per unit kind.
        /// </summary>
        public static string Quests_TrainSiege1_Desc { get { return Get("Quests_TrainSiege1_Desc"); } }
        public static string Quests_TrainSiege1_Name { get { return Get("Quests_TrainSiege1_Name"); } }
        public static string Quests_TrainSiege2_Desc { get { return Get("Quests_TrainSiege2_Desc"); } }
        public static string Quests_TrainSiege2_Name { get { return Get("Quests_TrainSiege2_Name"); } }
        public static string Quests_TrainSiege3_Desc { get { return Get("Quests_TrainSiege3_Desc"); } }
        public static string Quests_TrainSiege3_Name { get { return Get("Quests_TrainSiege3_Name"); } }
        public static string Quests_TrainSiege4_Desc { get { return Get("Quests_TrainSiege4_Desc"); } }
        public static string Quests_TrainSiege4_Name { get { return Get("Quests_TrainSiege4_Name"); } }
        /// <summary>
        /// No indexer or method takes the step number, so code cannot compute "TrainSpies" plus a
        /// number through these properties. Adding a fifth step means adding two more properties
        /// whose literals match the new keys.
        /// </summary>
        public static string Quests_TrainSpies1_Desc { get { return Get("Quests_TrainSpies1_Desc"); } }
        public static string Quests_TrainSpies1_Name { get { return Get("Quests_TrainSpies1_Name"); } }
        public static string Quests_TrainSpies2_Desc { get { return Get("Quests_TrainSpies2_Desc"); } }
        public static string Quests_TrainSpies2_Name { get { return Get("Quests_TrainSpies2_Name"); } }
        public static string Quests_TrainSpies3_Desc { get { return Get("Quests_TrainSpies3_Desc"); } }
        public static string Quests_TrainSpies3_Name { get { return Get("Quests_TrainSpies3_Name"); } }
        public static string Quests_TrainSpies4_Desc { get { return Get("Quests_TrainSpies4_Desc"); } }
        public static string Quests_TrainSpies4_Name { get { return Get("Quests_TrainSpies4_Name"); } }
        /// <summary>
        /// The Upgrade templates follow every Train key because 'U' sorts after 'T'. Like the Train
        /// templates, they are fetched as whole strings, with nothing inserted into them here.
        /// </summary>
        public static string Quests_UpgradeDescTemplate { get { return Get("Quests_UpgradeDescTemplate"); } }
        public static string Quests_UpgradeNameTemplate { get { return Get("Quests_UpgradeNameTemplate"); } }
        /// <summary>
        /// QuitTheAlliance and Quit_Alliance_Confirm are distinct keys, and each literal reaches
        /// Get exactly as written. QuitTheAlliance comes first because 'T' has a lower character
        /// code than '_'.
        /// </summary>
        public static string QuitTheAlliance { get { return Get("QuitTheAlliance"); } }
        public static string Quit_Alliance_Confirm { get { return Get("Quit_Alliance_Confirm"); } }
        /// <summary>
        /// RandomAllieneceBanner_Hint is used exactly as spelled. The literal alone decides what
        /// Get is asked for, so changing one letter of it points the property at a different key.
        /// </summary>
        public static string RandomAllieneceBanner_Hint { get { return Get("RandomAllieneceBanner_Hint"); } }
        public static string Random_Hint { get { return Get("Random_Hint"); } }
        /// <summary>
        /// The Rank entries show the underscore rule in the ordering. RankWithDots_Hint precedes
        /// Rank_Hint because 'W' sorts before '_', and Rank_Hint precedes RankingAllinces_Tab
        /// because '_' sorts before 'i'.
        /// </summary>
        public static string RankPositionEvent { get { return Get("RankPositionEvent"); } }
        public static string RankWithDots_Hint { get { return Get("RankWithDots_Hint"); } }
        public static string Rank_Hint { get { return Get("Rank_Hint"); } }
        public static string RankingAllinces_Tab { get { return Get("RankingAllinces_Tab"); } }
        public static string RankingPositionOverAll { get { return Get("RankingPositionOverAll"); } }
        public static string RankingUsers_Tab { get { return Get("RankingUsers_Tab"); } }
        /// <summary>
        /// The six Rarity getters are independent. Nothing in this block maps a rarity value to one
        /// of them, so code that shows a rarity as text must name the matching property itself.
        /// </summary>
        public static string Rarity_Epic { get { return Get("Rarity_Epic"); } }
        public static string Rarity_Hint { get { return Get("Rarity_Hint"); } }
        public static string Rarity_Legendary { get { return Get("Rarity_Legendary"); } }
        public static string Rarity_Rare { get { return Get("Rarity_Rare"); } }
        public static string Rarity_Simple { get { return Get("Rarity_Simple"); } }
        public static string Rarity_Unusual { get { return Get("Rarity_Unusual"); } }
        public static string Rarity_Usual { get { return Get("Rarity_Usual"); } }
        /// <summary>
        /// RatingTab_Global and RatingTab_Kingdom precede Rating_Tab because 'T' sorts before '_'.
        /// Rating_Tab and Ratings are separate keys, so reading one never yields the other's text.
        /// </summary>
        public static string RatingTab_Global { get { return Get("RatingTab_Global"); } }
        public static string RatingTab_Kingdom { get { return Get("RatingTab_Kingdom"); } }
        public static string Rating_Tab { get { return Get("Rating_Tab"); } }
        public static string Ratings { get { return Get("Ratings"); } }
        /// <summary>
        /// ReachingServerKey is read like any other entry. The getter does no connection work of
        /// its own; it only returns what Get gives for that key.
        /// </summary>
        public static string ReachingServerKey { get { return Get("ReachingServerKey"); } }
        public static string Read_all_news { get { return Get("Read_all_news"); } }
        public static string ReadyToJointAttak_Tab { get { return Get("ReadyToJointAttak_Tab"); } }
        public static string ReassignAllienceRolesTab { get { return Get("ReassignAllienceRolesTab"); } }
        /// <summary>
        /// The Recall keys are grouped only by sorting. No prefix is shared or built up, so each
        /// full literal, such as RecallJointAttackMarch_Confirm, is passed to Get whole.
        /// </summary>
        public static string Recall { get { return Get("Recall"); } }
        public static string RecallArmyConfirm { get { return Get("RecallArmyConfirm"); } }
        public static string RecallJointAttackMarch_Confirm { get { return Get("RecallJointAttackMarch_Confirm"); } }
        public static string RecallMarchDescription { get { return Get("RecallMarchDescription"); } }
        public static string RecallMarch_Tab { get { return Get("RecallMarch_Tab"); } }
        /// <summary>
        /// Received and the three ReceivedFor/ReceivedFrom stat names are unrelated keys as far as
        /// this code goes. Receiver sorts after ReceivedTradeConvoy because 'r' follows 'd'.
        /// </summary>
        public static string Received { get { return Get("Received"); } }
        public static string ReceivedForCompletingQuestsStatName { get { return Get("ReceivedForCompletingQuestsStatName"); } }
        public static string ReceivedForCompletingTasksStatName { get { return Get("ReceivedForCompletingTasksStatName"); } }
        public static string ReceivedFromClansmenStatName { get { return Get("ReceivedFromClansmenStatName"); } }
        public static string ReceivedTradeConvoy { get { return Get("ReceivedTradeConvoy"); } }
        public static string Receiver { get { return Get("Receiver"); } }
        public static string Reconnect { get { return Get("Reconnect"); } }
        public static string Refresh { get { return Get("Refresh"); } }
        public static string RegulatedText_Name { get { return Get("RegulatedText_Name"); } }
        /// <summary>
        /// Reinfocement_Stat and Reinforcement are separate keys despite their close spelling.
        /// Reinfocement_Stat sorts first because 'c' precedes 'r'. Changing either literal would
        /// ask Get for a different key.
        /// </summary>
        public static string Reinfocement_Stat { get { return Get("Reinfocement_Stat"); } }
        public static string Reinforcement { get { return Get("Reinforcement"); } }
        public static string ReinforcementBattlesLostStat { get { return Get("ReinforcementBattlesLostStat"); } }
        public static string ReinforcementBattlesTotalStat { get { return Get("ReinforcementBattlesTotalStat"); } }
        public static string ReinforcementBattlesWonStat { get { return Get("ReinforcementBattlesWonStat"); } }
        public static string ReinforcementCount { get { return Get("ReinforcementCount"); } }
        public static string ReinforcementReceiverIsInDifferentAlliance_Report { get { return Get("ReinforcementReceiverIsInDifferentAlliance_Report"); } }
        /// <summary>
        /// ReinforcementRecieved follows ReinforcementReceiverIsInDifferentAlliance_Report because
        /// "Reci" sorts after "Rece". Both literals are kept exactly as written.
        /// </summary>
        public static string ReinforcementRecieved { get { return Get("ReinforcementRecieved"); } }
        public static string ReinforcementSend { get { return Get("ReinforcementSend"); } }
        public static string ReinforcementTroopsKilledStat { get { return Get("ReinforcementTroopsKilledStat"); } }
        public static string ReinforcementTroopsLostStat { get { return Get("ReinforcementTroopsLostStat"); } }
        /// <summary>
        /// Reinforcement_Tab sits after the ReinforcementTroops entries and before
        /// ReinforcementsCapacity, because '_' sorts after capital letters but before lower-case
        /// 's'.
        /// </summary>
        public static string Reinforcement_Tab { get { return Get("Reinforcement_Tab"); } }
        public static string ReinforcementsCapacity { get { return Get("ReinforcementsCapacity"); } }
        public static string ReinforcingMarch { get { return Get("ReinforcingMarch"); } }
        /// <summary>
        /// Reject and RejectButton_Text are two keys. Reading one never falls back to the other,
        /// since each getter passes only its own literal.
        /// </summary>
        public static string Reject { get { return Get("Reject"); } }
        public static string RejectButton_Text { get { return Get("RejectButton_Text"); } }
        public static string RejectInvite { get { return Get("RejectInvite"); } }
        public static string RejectJointAttackMarch_Confirm { get { return Get("RejectJointAttackMarch_Confirm"); } }
        public static string RejectRequest { get { return Get("RejectRequest"); } }
        /// <summary>
        /// Remain_time precedes RemainingTimeToSetTax because '_' sorts before 'i'. A key with a
        /// lower-case segment after the underscore is still ordered by its character codes alone.
        /// </summary>
        public static string Remain_time { get { return Get("Remain_time"); } }
        public static string RemainingTimeToSetTax { get { return Get("RemainingTimeToSetTax"); } }
        public static string Remove { get { return Get("Remove"); } }
        public static string RemoveGem { get { return Get("RemoveGem"); } }
        public static string RemoveGemShop_Tab { get { return Get("RemoveGemShop_Tab"); } }
        public static string RemoveItem { get { return Get("RemoveItem"); } }
        public static string RemovedFromJointAttack_Report { get { return Get("RemovedFromJointAttack_Report"); } }
        /// <summary>
        /// Report_info follows Report_PersonalLosses because lower-case 'i' sorts after every
        /// capital letter. Reports follows all the Report_ keys because 's' sorts after '_'.
        /// </summary>
        public static string Report_AllLosses { get { return Get("Report_AllLosses"); } }
        public static string Report_PersonalLosses { get { return Get("Report_PersonalLosses"); } }
        public static string Report_info { get { return Get("Report_info"); } }
        public static string Reports { get { return Get("Reports"); } }
        public static string RequirementsLabel { get { return Get("RequirementsLabel"); } }
        /// <summary>
        /// In the Research run, the property-name suffixes (_Stat, Tab, _Name, _Desc) are just part
        /// of each key. No grouping logic reads them.
        /// </summary>
        public static string ResearchBonus_Stat { get { return Get("ResearchBonus_Stat"); } }
        public static string ResearchCardsTab { get { return Get("ResearchCardsTab"); } }
        public static string ResearchInProcess { get { return Get("ResearchInProcess"); } }
        public static string ResearchNotification { get { return Get("ResearchNotification"); } }
        public static string ResearchNotificationInfo { get { return Get("ResearchNotificationInfo"); } }
        public static string ResearchProvider_Name { get { return Get("ResearchProvider_Name"); } }
        public static string ResearchSpeedPercentEvent_Desc { get { return Get("ResearchSpeedPercentEvent_Desc"); } }
        public static string ResearchSpeedPercent_CategoryDesc { get { return Get("ResearchSpeedPercent_CategoryDesc"); } }
        public static string ResearchSpeedPercent_Desc { get { return Get("ResearchSpeedPercent_Desc"); } }
        /// <summary>
        /// ResearchSpeedPercent_Desc and ResearchSpeedPercent_Desc1 are two separate keys. The
        /// trailing 1 is part of the literal, so there is no numbering logic, and Get receives each
        /// string whole.
        /// </summary>
        public static string ResearchSpeedPercent_Desc1 { get { return Get("ResearchSpeedPercent_Desc1"); } }
        public static string ResearchSpeedPercent_Name { get { return Get("ResearchSpeedPercent_Name"); } }
        public static string ResearchUpgradeMessage { get { return Get("ResearchUpgradeMessage"); } }
        public static string Research_Desc { get { return Get("Research_Desc"); } }
        public static string Research_Name { get { return Get("Research_Name"); } }
        public static string ResearchesLearned { get { return Get("ResearchesLearned"); } }
        public static string ResetHeroSkills_Hint { get { return Get("ResetHeroSkills_Hint"); } }
        /// <summary>
        /// Long keys such as ResourceDepositIsAlreadyOccupiedByAlly_Report work the same way as
        /// short ones. Length plays no part; only an exact literal match to the key matters.
        /// </summary>
        public static string ResourceDepositIsAlreadyOccupiedByAlly_Report { get { return Get("ResourceDepositIsAlreadyOccupiedByAlly_Report"); } }
        public static string ResourceHelpCapacityValue_Name { get { return Get("ResourceHelpCapacityValue_Name"); } }
        public static string ResourceLocationYielding { get { return Get("ResourceLocationYielding"); } }
        public static string ResourceProductionSpeedPercent_CategoryDesc { get { return Get("ResourceProductionSpeedPercent_CategoryDesc"); } }
        public static string ResourceProductionSpeedPercent_Desc { get { return Get("ResourceProductionSpeedPercent_Desc"); } }
        public static string ResourceProductionSpeedPercent_Name { get { return Get("ResourceProductionSpeedPercent_Name"); } }
        public static string Resources { get { return Get("Resources"); } }
        public static string ResourcesAid_Stat { get { return Get("ResourcesAid_Stat"); } }
        public static string ResourcesAid_Tab { get { return Get("ResourcesAid_Tab"); } }
        public static string ResourcesCountForTradeStat { get { return Get("ResourcesCountForTradeStat"); } }
        /// <summary>
        /// The Alliance and Personal ResourcesGoal descriptions run 1 to 3 as six separate
        /// properties. ResourcesGoal_Name is one shared key with no number in it.
        /// </summary>
        public static string ResourcesGoalAlliance1_Desc { get { return Get("ResourcesGoalAlliance1_Desc"); } }
        public static string ResourcesGoalAlliance2_Desc { get { return Get("ResourcesGoalAlliance2_Desc"); } }
        public static string ResourcesGoalAlliance3_Desc { get { return Get("ResourcesGoalAlliance3_Desc"); } }
        public static string ResourcesGoalPersonal1_Desc { get { return Get("ResourcesGoalPersonal1_Desc"); } }
        public static string ResourcesGoalPersonal2_Desc { get { return Get("ResourcesGoalPersonal2_Desc"); } }
        public static string ResourcesGoalPersonal3_Desc { get { return Get("ResourcesGoalPersonal3_Desc"); } }
        public static string ResourcesGoal_Name { get { return Get("ResourcesGoal_Name"); } }
        public static string ResourcesProtectionValue_Name { get { return Get("ResourcesProtectionValue_Name"); } }
        public static string ResourcesShop_Tab { get { return Get("ResourcesShop_Tab"); } }
        public static string Resources_Stat { get { return Get("Resources_Stat"); } }
        /// <summary>
        /// The RessurectionCost keys and the Resurrect/Resurrection keys are spelled differently
        /// and are unrelated as far as Get is concerned. Sorting puts the RessurectionCost ones
        /// before Restore ('s' before 't') and the Resurrect ones after Result ('r' after 'l').
        /// </summary>
        public static string RessurectionCostPercentEvent_Desc { get { return Get("RessurectionCostPercentEvent_Desc"); } }
        public static string RessurectionCostPercent_Desc1 { get { return Get("RessurectionCostPercent_Desc1"); } }
        public static string RessurectionCostPercent_Name { get { return Get("RessurectionCostPercent_Name"); } }
        public static string Restore { get { return Get("Restore"); } }
        public static string RestrictionsText_Hint { get { return Get("RestrictionsText_Hint"); } }
        public static string Result { get { return Get("Result"); } }
        public static string Resurrect { get { return Get("Resurrect"); } }
        public static string ResurrectionInfo { get { return Get("ResurrectionInfo"); } }
        public static string Resurrection_Tab { get { return Get("Resurrection_Tab"); } }
        public static string Return { get { return Get("Return"); } }
        public static string Reward { get { return Get("Reward"); } }
        public static string RewardHeroExp { get { return Get("RewardHeroExp"); } }
        public static string RewardPower { get { return Get("RewardPower"); } }
        public static string RewardsPanelTitle { get { return Get("RewardsPanelTitle"); } }
        /// <summary>
        /// Robber, Robber_Desert and Robber_Ice are three keys. Nothing here picks a variant from
        /// any setting, so each property returns only its own key's text.
        /// </summary>
        public static string Robber { get { return Get("Robber"); } }
        public static string Robber_Desert { get { return Get("Robber_Desert"); } }
        public static string Robber_Ice { get { return Get("Robber_Ice"); } }
        public static string Robber_description { get { return Get("Robber_description"); } }
        /// <summary>
        /// Each Role has a Desc and a Name key, read separately. Roles_Hint comes after every Role_
        /// key because '_' sorts before 's'.
        /// </summary>
        public static string Role_ChiefRole_Desc { get { return Get("Role_ChiefRole_Desc"); } }
        public static string Role_ChiefRole_Name { get { return Get("Role_ChiefRole_Name"); } }
        public static string Role_PunishedRole_Desc { get { return Get("Role_PunishedRole_Desc"); } }
        public static string Role_PunishedRole_Name { get { return Get("Role_PunishedRole_Name"); } }
        public static string Role_RecruiterRole_Desc { get { return Get("Role_RecruiterRole_Desc"); } }
        public static string Role_RecruiterRole_Name { get { return Get("Role_RecruiterRole_Name"); } }
        public static string Role_TreasurerRole_Desc { get { return Get("Role_TreasurerRole_Desc"); } }
        public static string Role_TreasurerRole_Name { get { return Get("Role_TreasurerRole_Name"); } }
        public static string Role_WarmongerRole_Desc { get { return Get("Role_WarmongerRole_Desc"); } }
        public static string Role_WarmongerRole_Name { get { return Get("Role_WarmongerRole_Name"); } }
        public static string Roles_Hint { get { return Get("Roles_Hint"); } }
        public static string Rookie_Name { get { return Get("Rookie_Name"); } }
        public static string Rookie_NameSingle { get { return Get("Rookie_NameSingle"); } }
        public static string RuinsLoot_Desc { get { return Get("RuinsLoot_Desc"); } }
        /// <summary>
        /// The Ruins state and timer texts are plain lookups. Ruins_TimeToReinforsment is used with
        /// that spelling, and it follows Ruins_TimeToDecline because 'R' sorts after 'D'.
        /// </summary>
        public static string Ruins_ActiveState { get { return Get("Ruins_ActiveState"); } }
        public static string Ruins_DeclineState { get { return Get("Ruins_DeclineState"); } }
        public static string Ruins_Desc { get { return Get("Ruins_Desc"); } }
        public static string Ruins_Instruction { get { return Get("Ruins_Instruction"); } }
        public static string Ruins_Name { get { return Get("Ruins_Name"); } }
        public static string Ruins_TimeToDecline { get { return Get("Ruins_TimeToDecline"); } }
        public static string Ruins_TimeToReinforsment { get { return Get("Ruins_TimeToReinforsment"); } }
        public static string RunGameInGameCenter { get { return Get("RunGameInGameCenter"); } }
        /// <summary>
        /// Russian_LocalName and Russian_Name are separate keys. Nothing here chooses which one to
        /// show.
        /// </summary>
        public static string Russian_LocalName { get { return Get("Russian_LocalName"); } }
        public static string Russian_Name { get { return Get("Russian_Name"); } }
        public static string SameAlliance { get { return Get("SameAlliance"); } }
        public static string SameAlliance_Report { get { return Get("SameAlliance_Report"); } }
        public static string SatelliteAction_Dilemma { get { return Get("SatelliteAction_Dilemma"); } }
        public static string SatelliteAction_Trade { get { return Get("SatelliteAction_Trade"); } }
        public static string SatelliteAction_Tribute { get { return Get("SatelliteAction_Tribute"); } }
        public static string SatelliteAction_Uprising { get { return Get("SatelliteAction_Uprising"); } }
        public static string SatelliteBonusName { get { return Get("SatelliteBonusName"); } }
        public static string SatelliteBonus_ArchersAttackPercent { get { return Get("SatelliteBonus_ArchersAttackPercent"); } }
        public static string SatelliteBonus_ArchersDefencePercent { get { return Get("SatelliteBonus_ArchersDefencePercent"); } }
        public static string SatelliteBonus_ArmyUpkeepReductionPercent { get { return Get("SatelliteBonus_ArmyUpkeepReductionPercent"); } }
        public static string SatelliteBonus_CavalryAttackPercent { get { return Get("SatelliteBonus_CavalryAttackPercent"); } }
        public static string SatelliteBonus_CavalryDefencePercent { get { return Get("SatelliteBonus_CavalryDefencePercent"); } }
        public static string SatelliteBonus_FoodProductionSpeedPercent { get { return Get("SatelliteBonus_FoodProductionSpeedPercent"); } }
        public static string SatelliteBonus_HeroCriticalHitChancePercent { get { return Get("SatelliteBonus_HeroCriticalHitChancePercent"); } }
        public static string SatelliteBonus_HeroEnergyRegenerationPercent { get { return Get("SatelliteBonus_HeroEnergyRegenerationPercent"); } }
        public static string SatelliteBonus_InfantryAttackPercent { get { return Get("SatelliteBonus_InfantryAttackPercent"); } }
        public static string SatelliteBonus_InfantryDefencePercent { get { return Get("SatelliteBonus_InfantryDefencePercent"); } }
        public static string SatelliteBonus_IronProductionSpeedPercent { get { return Get("SatelliteBonus_IronProductionSpeedPercent"); } }
        public static string SatelliteBonus_ResearchSpeedPercent { get { return Get("SatelliteBonus_ResearchSpeedPercent"); } }
        public static string SatelliteBonus_ResourcesProtectionValue { get { return Get("SatelliteBonus_ResourcesProtectionValue"); } }
        public static string SatelliteBonus_SiegeAttackPercent { get { return Get("SatelliteBonus_SiegeAttackPercent"); } }
        public static string SatelliteBonus_SiegeDefencePercent { get { return Get("SatelliteBonus_SiegeDefencePercent"); } }
        public static string SatelliteBonus_SilverProductionSpeedPercent { get { return Get("SatelliteBonus_SilverProductionSpeedPercent"); } }
        public static string SatelliteBonus_StoneProductionSpeedPercent { get { return Get("SatelliteBonus_StoneProductionSpeedPercent"); } }
        public static string SatelliteBonus_WoodProductionSpeedPercent { get { return Get("SatelliteBonus_WoodProductionSpeedPercent"); } }
        /// <summary>
        /// Each satellite report kind has a Desc and a Name key. SatelliteCapturedByEnemy sorts
        /// before SatelliteCaptured_ReportKind because "CapturedB" precedes "CapturedR".
        /// </summary>
        public static string SatelliteBrokeFreeReportKind_Desc { get { return Get("SatelliteBrokeFreeReportKind_Desc"); } }
        public static string SatelliteBrokeFreeReportKind_Name { get { return Get("SatelliteBrokeFreeReportKind_Name"); } }
        public static string SatelliteCapturedByEnemyReportKind_Desc { get { return Get("SatelliteCapturedByEnemyReportKind_Desc"); } }
        public static string SatelliteCapturedByEnemyReportKind_Name { get { return Get("SatelliteCapturedByEnemyReportKind_Name"); } }
        public static string SatelliteCapturedReportKind_Desc { get { return Get("SatelliteCapturedReportKind_Desc"); } }
        public static string SatelliteCapturedReportKind_Name { get { return Get("SatelliteCapturedReportKind_Name"); } }
        public static string SatelliteCollectAllGold_Button { get { return Get("SatelliteCollectAllGold_Button"); } }
        public static string SatelliteControlTab_Name { get { return Get("SatelliteControlTab_Name"); } }
        public static string SatelliteDeadline_Text { get { return Get("SatelliteDeadline_Text"); } }
        public static string SatelliteEmptyList_Text { get { return Get("SatelliteEmptyList_Text"); } }
        public static string SatelliteEventPrice_Text { get { return Get("SatelliteEventPrice_Text"); } }
        public static string SatelliteFulfillAll_Button { get { return Get("SatelliteFulfillAll_Button"); } }
        public static string SatelliteGoldAmount { get { return Get("SatelliteGoldAmount"); } }
        public static string SatelliteGoldRate { get { return Get("SatelliteGoldRate"); } }
        public static string SatelliteNextEvent_Text { get { return Get("SatelliteNextEvent_Text"); } }
        public static string SatelliteNoResArmy_Error { get { return Get("SatelliteNoResArmy_Error"); } }
        public static string SatelliteRebelledList_Name { get { return Get("SatelliteRebelledList_Name"); } }
        public static string SatelliteRemoveWarning { get { return Get("SatelliteRemoveWarning"); } }
        public static string SatelliteShort_Dilemma { get { return Get("SatelliteShort_Dilemma"); } }
        public static string SatelliteShort_Trade { get { return Get("SatelliteShort_Trade"); } }
        public static string SatelliteShort_Tribute { get { return Get("SatelliteShort_Tribute"); } }
        public static string SatelliteShort_Uprising { get { return Get("SatelliteShort_Uprising"); } }
        public static string SatelliteSiegeLost_Report { get { return Get("SatelliteSiegeLost_Report"); } }
        public static string SatelliteSiegeWin_Report { get { return Get("SatelliteSiegeWin_Report"); } }
        public static string SatelliteStatus_Captured { get { return Get("SatelliteStatus_Captured"); } }
        public static string SatelliteStatus_Capturing { get { return Get("SatelliteStatus_Capturing"); } }
        public static string SatelliteStatus_Lost { get { return Get("SatelliteStatus_Lost"); } }
        public static string SatelliteStatus_Sieged { get { return Get("SatelliteStatus_Sieged"); } }
        public static string SatelliteTopUI_Desc { get { return Get("SatelliteTopUI_Desc"); } }
        public static string SatelliteTroopsRecall_Notification { get { return Get("SatelliteTroopsRecall_Notification"); } }
        public static string SatelliteUnderAttack_Report { get { return Get("SatelliteUnderAttack_Report"); } }
        /// <summary>
        /// The Satellite_ keys follow every SatelliteX key because '_' sorts after capital letters.
        /// Satellites_Stat comes next because 's' sorts after '_'.
        /// </summary>
        public static string Satellite_Capturing { get { return Get("Satellite_Capturing"); } }
        public static string Satellite_Desc { get { return Get("Satellite_Desc"); } }
        public static string Satellite_Instruction { get { return Get("Satellite_Instruction"); } }
        public static string Satellite_Name { get { return Get("Satellite_Name"); } }
        public static string Satellites_Stat { get { return Get("Satellites_Stat"); } }
        /// <summary>
        /// Save and the Sawmill keys fall in plain character order. Sawmill2_Desc precedes
        /// SawmillResourceCapacity because '2' sorts before 'R'.
        /// </summary>
        public static string Save { get { return Get("Save"); } }
        public static string Sawmill2_Desc { get { return Get("Sawmill2_Desc"); } }
        public static string SawmillResourceCapacity { get { return Get("SawmillResourceCapacity"); } }
        public static string Sawmill_Desc { get { return Get("Sawmill_Desc"); } }
        public static string Sawmill_Name { get { return Get("Sawmill_Name"); } }
        public static string SearchButton_Hint { get { return Get("SearchButton_Hint"); } }
        /// <summary>
        /// SecondFormat, SecondFormatLong, SecondFormatLongFew and SecondFormatLongSingle are four
        /// separate keys. Nothing here chooses among them, and each returns only its own key's
        /// text.
        /// </summary>
        public static string SecondFormat { get { return Get("SecondFormat"); } }
        public static string SecondFormatLong { get { return Get("SecondFormatLong"); } }
        public static string SecondFormatLongFew { get { return Get("SecondFormatLongFew"); } }
        public static string SecondFormatLongSingle { get { return Get("SecondFormatLongSingle"); } }
        public static string Select { get { return Get("Select"); } }
        public static string SelectAll { get { return Get("SelectAll"); } }
        public static string SelectAvatar { get { return Get("SelectAvatar"); } }
        public static string SelectMaterialType_Hint { get { return Get("SelectMaterialType_Hint"); } }
        /// <summary>
        /// In the Send entries, SendRequest precedes SendResources_Hint because "Req" sorts before
        /// "Res". Send_Hint precedes Sender because '_' sorts before 'e'.
        /// </summary>
        public static string SendBack { get { return Get("SendBack"); } }
        public static string SendMarch_Hint { get { return Get("SendMarch_Hint"); } }
        public static string SendMessage_Hint { get { return Get("SendMessage_Hint"); } }
        public static string SendReinforcements_Hint { get { return Get("SendReinforcements_Hint"); } }
        public static string SendRequest { get { return Get("SendRequest"); } }
        public static string SendResources_Hint { get { return Get("SendResources_Hint"); } }
        public static string Send_Hint { get { return Get("Send_Hint"); } }
        public static string Sender { get { return Get("Sender"); } }
        public static string SentToAllianceMatesStatName { get { return Get("SentToAllianceMatesStatName"); } }
        public static string SentWithDots { get { return Get("SentWithDots"); } }
        /// <summary>
        /// ServerError and ServerError_Report are two keys. The shorter one sorts first because it
        /// is a prefix of the longer.
        /// </summary>
        public static string ServerError { get { return Get("ServerError"); } }
        public static string ServerError_Report { get { return Get("ServerError_Report"); } }
        public static string ServerIsUnreachable { get { return Get("ServerIsUnreachable"); } }
        public static string ServerMaintenance { get { return Get("ServerMaintenance"); } }
        public static string SetBonuses { get { return Get("SetBonuses"); } }
        public static string SetStat_Bonus { get { return Get("SetStat_Bonus"); } }
        public static string SetTierUnlock_Name { get { return Get("SetTierUnlock_Name"); } }
        /// <summary>
        /// In SetsTechHint_1 the "_1" is part of the literal. SetsTechHint_1 precedes Sets_Hint
        /// because 'T' sorts before '_', and Sets_Name precedes Settings because 's' sorts before
        /// 't'.
        /// </summary>
        public static string SetsTechHint_1 { get { return Get("SetsTechHint_1"); } }
        public static string Sets_Hint { get { return Get("Sets_Hint"); } }
        public static string Sets_Name { get { return Get("Sets_Name"); } }
        /// <summary>
        /// Settings and the SettingsXInfo keys end this run. A new key placed by ordinal order
        /// would go among them, and a literal that matches no existing key still compiles, because
        /// the property only passes the string on.
        /// </summary>
        public static string Settings { get { return Get("Settings"); } }
        public static string SettingsAnimationsInfo { get { return Get("SettingsAnimationsInfo"); } }
        public static string SettingsEffectsInfo { get { return Get("SettingsEffectsInfo"); } }
        public static string SettingsMusicInfo { get { return Get("SettingsMusicInfo"); } }
        public static string SettingsPushMessagesInfo { get { return Get("SettingsPushMessagesInfo"); } }
        public static string SettingsShadowsInfo { get { return Get("SettingsShadowsInfo"); } }
        /// <summary>
        /// SettingsSoundInfo is the last entry. Each key that sorts after it comes below this line,
        /// before the closing braces of the class and namespace.
        /// </summary>
        public static string SettingsSoundInfo { get { return Get("SettingsSoundInfo"); } }
    }
}
