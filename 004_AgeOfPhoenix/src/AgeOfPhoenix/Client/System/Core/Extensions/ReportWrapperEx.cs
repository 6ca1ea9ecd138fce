/*
 * Answers the report screens' questions about any ReportWrapper by switching on its ReportKind and
 * reading the payload field that kind fills. GetUserInfo is the hub: the hero, user id, city
 * location and side checks all go through it, and Pick prefers the newer info container, falling
 * back to the older per-side field only when the container is absent. The outcome is normalised by
 * GetBattleResult to attacker or defender won, IsAttackerMySide decides which seat the player
 * held, and IsWinner compares the two; IsSuccess, GetIconType, GetMessage and the background all
 * derive from that chain. Kinds that a method does not list get null, an empty list or a fixed
 * default.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// Reads a report through its kind: a report carries one payload of many possible kinds, and
    /// the report screens ask it for the sides, the place, the hero, the outcome and the title
    /// without caring which payload holds them. "Initiator" is the side that started the march
    /// (attacker, sender, the hunting player); "my side" is the player or the player's alliance.
    /// </summary>
    public static partial class ReportWrapperEx
    {
        /// <summary>
        /// The term is the icon type's own enum name, such as SuccessfulAttack. GetMessage shows it
        /// as the report's line.
        /// </summary>
        public static string GetLocalizedString(this ReportIconType iconType)
        {
            return ScriptLocalization.Get(iconType.ToString());
        }

        public static string GetLocalizedString(this PurposeMismatchCause cause)
        {
            // For example, CantAttackCityWithShield reads the term "CantAttackCityWithShield_Report".
            return ScriptLocalization.Get(cause + "_Report");
        }

        /// <summary>
        /// The kind's display name comes from the term "&lt;Kind&gt;_Name", which sits beside the
        /// "_Desc" terms used for system report text.
        /// </summary>
        public static string GetLocalizedString(this ReportKind kind)
        {
            return ScriptLocalization.Get(kind + "_Name");
        }

        public static AsyncSprite GetSystemReportIcon(this ReportWrapperWithId report)
        {
            // The sprite's name is exactly the report kind's enum name.
            return IconPreloader.LoadExternalSprite(((ReportKind) report.Report.ReportKind).ToString());
        }

        /// <summary>
        /// The attacker's side of a battle (the player for a monster hunt); null for reports that
        /// are not battles.
        /// </summary>
        public static UserReportInfo GetAttackerUserInfo(this ReportWrapper report)
        {
            // Trade and reinforcement do have two player sides in GetUserInfo, but they are left
            // out here. So they have no attacker, and IsAttackerMySide treats them as not
            // attacking.
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.MonsterReportKind:
                case ReportKind.FieldReportKind:
                case ReportKind.SiegeReportKind:
                case ReportKind.EspionageReportKind:
                case ReportKind.JointAttackReportKind:
                case ReportKind.NpcCitadelJointAttackBattleReport:
                case ReportKind.NPCSiegeReportKind:
                case ReportKind.NPCEspionageReportKind:
                case ReportKind.SatelliteBattleReportKind:
                case ReportKind.RuinSiegeReportKind:
                case ReportKind.NpcRuinSiegeReportKind:
                case ReportKind.RuinEspionageReportKind:
                    // For a monster hunt the initiator is the player, so this returns the player's
                    // info.
                    return report.GetUserInfo(true);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The initiator's side, or the other side (defender, receiver); null where that side is
        /// not a player (a monster, an NPC, ruins, an alliance hall).
        /// </summary>
        public static UserReportInfo GetUserInfo(this ReportWrapper report, bool initiator)
        {
            // For every kind a side is read through Pick, except the few where that side is never
            // a player, which return null outright.
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.MonsterReportKind:
                {
                    var battle = report.MonsterBattleReport;
                    // The monster's side holds no player, so the non-initiator side is always
                    // null.
                    return initiator ? Pick(battle.PlayerInfo, battle.ObsoletePlayerInfo) : null;
                }
                case ReportKind.FieldReportKind:
                {
                    var battle = report.FieldBattleReport;
                    // Field, siege and espionage payloads keep the same four side fields, so they
                    // all resolve the same way.
                    return initiator ? Pick(battle.AttackerInfo, battle.ObsoleteAttackerInfo) : Pick(battle.DefenderInfo, battle.ObsoleteDefenderInfo);
                }
                case ReportKind.SiegeReportKind:
                {
                    var battle = report.SiegeBattleReport;
                    return initiator ? Pick(battle.AttackerInfo, battle.ObsoleteAttackerInfo) : Pick(battle.DefenderInfo, battle.ObsoleteDefenderInfo);
                }
                case ReportKind.EspionageReportKind:
                {
                    var battle = report.EspionageReport;
                    return initiator ? Pick(battle.AttackerInfo, battle.ObsoleteAttackerInfo) : Pick(battle.DefenderInfo, battle.ObsoleteDefenderInfo);
                }
                case ReportKind.JointAttackReportKind:
                case ReportKind.NpcCitadelJointAttackBattleReport:
                {
                    // The conditional compiles only if both payloads have one type, so the same
                    // attacker and defender fields serve both joint kinds.
                    var battle = (ReportKind) report.ReportKind == ReportKind.JointAttackReportKind ? report.JointAttackReport : report.NpcCitadelJointAttackReport;
                    return initiator ? Pick(battle.AttackerInfo, battle.ObsoleteAttackerInfo) : Pick(battle.DefenderInfo, battle.ObsoleteDefenderInfo);
                }
                case ReportKind.SatelliteBattleReportKind:
                {
                    var battle = report.BattleForSatelliteSiegeCampReport;
                    // There is no older info field for a satellite battle, so a missing container
                    // gives null for either side.
                    return Pick(initiator ? battle.AttackerInfo : battle.DefenderInfo, null);
                }
                case ReportKind.NPCSiegeReportKind:
                    // An NPC defender is not a player, so only the attacking side can be returned.
                    return initiator ? Pick(report.NPCSiegeReport.AttackerInfo, null) : null;
                case ReportKind.NPCEspionageReportKind:
                    return initiator ? Pick(report.NPCEspionageReport.AttackerInfo, null) : null;
                case ReportKind.RuinSiegeReportKind:
                case ReportKind.NpcRuinSiegeReportKind:
                {
                    var battle = (ReportKind) report.ReportKind == ReportKind.RuinSiegeReportKind ? report.RuinSiegeBattleReport : report.NpcRuinSiegeReport;
                    // Player and NPC ruin sieges share one payload type. Ruins never have a player
                    // defender.
                    return initiator ? Pick(battle.AttackerInfo, null) : null;
                }
                case ReportKind.RuinEspionageReportKind:
                    return initiator ? Pick(report.RuinEspionageReport.AttackerInfo, null) : null;
                case ReportKind.TradeReportKind:
                {
                    var convoy = report.TradeConvoyReport;
                    // Both ends of a trade convoy are players: the sender is the initiator and the
                    // receiver is the other side.
                    return initiator ? Pick(convoy.SenderInfo, convoy.ObsoleteSenderInfo) : Pick(convoy.ReceiverInfo, convoy.ObsoleteReceiverInfo);
                }
                case ReportKind.ReinforcementReportKind:
                {
                    var reinforcement = report.ReinforcementReport;
                    return initiator ? Pick(reinforcement.SenderInfo, reinforcement.ObsoleteSenderInfo) : Pick(reinforcement.ReceiverInfo, reinforcement.ObsoleteReceiverInfo);
                }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Whether that side is the player or someone in the player's alliance.
        /// </summary>
        public static bool IsMeOrSameClan(this ReportWrapper report, bool initiator = true)
        {
            // A side with no user info, such as a monster or an NPC, gives false.
            return IsMySide(report.GetUserInfo(initiator));
        }

        /// <summary>
        /// The boosts that side fought with; null where the report keeps none for it.
        /// </summary>
        public static ExtendedBoostList GetBoosters(this ReportWrapper report, bool initiator)
        {
            // Only battle and espionage kinds keep boosts. The contests with a non-player side
            // keep them for the attacker alone.
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.FieldReportKind:
                    return initiator ? report.FieldBattleReport.AttackerBoosts : report.FieldBattleReport.DefenderBoosts;
                case ReportKind.EspionageReportKind:
                    return initiator ? report.EspionageReport.AttackerBoosts : report.EspionageReport.DefenderBoosts;
                case ReportKind.JointAttackReportKind:
                    return initiator ? report.JointAttackReport.AttackerBoosts : report.JointAttackReport.DefenderBoosts;
                case ReportKind.NpcCitadelJointAttackBattleReport:
                    return initiator ? report.NpcCitadelJointAttackReport.AttackerBoosts : report.NpcCitadelJointAttackReport.DefenderBoosts;
                case ReportKind.MonsterReportKind:
                    // A monster report keeps a single boost list, which is the player's.
                    return initiator ? report.MonsterBattleReport.Boosts : null;
                case ReportKind.NPCSiegeReportKind:
                    return initiator ? report.NPCSiegeReport.AttackerBoosts : null;
                case ReportKind.NPCEspionageReportKind:
                    return initiator ? report.NPCEspionageReport.AttackerBoosts : null;
                case ReportKind.RuinSiegeReportKind:
                    return initiator ? report.RuinSiegeBattleReport.AttackerBoosts : null;
                case ReportKind.NpcRuinSiegeReportKind:
                    return initiator ? report.NpcRuinSiegeReport.AttackerBoosts : null;
                case ReportKind.RuinEspionageReportKind:
                    return initiator ? report.RuinEspionageReport.AttackerBoosts : null;
                default:
                    return null;
            }
        }

        public static HeroInfo GetHeroInfo(this ReportWrapper report, bool initiator = true)
        {
            var info = report.GetUserInfo(initiator);
            // This is null for any side GetUserInfo gives no info for.
            return info == null ? null : info.HeroInfo;
        }

        /// <summary>
        /// The hero's total experience before the battle.
        /// </summary>
        public static ulong GetTotalHeroXp(this ReportWrapper report, bool initiator = true)
        {
            // Call this only for a side that has user info. For any other side, GetUserInfo
            // returns null and this throws NullReferenceException.
            return report.GetUserInfo(initiator).HeroExperienceBefore;
        }

        public static long GetHeroXpDelta(this ReportWrapper report, bool initiator = true)
        {
            // The same precondition as GetTotalHeroXp applies. The gain is returned as a signed
            // long.
            return (long) report.GetUserInfo(initiator).GainedHeroExperience;
        }

        /// <summary>
        /// The hero's level before the battle, from the experience it had then; reaching a level's
        /// threshold exactly moves to that level.
        /// </summary>
        public static uint GetHeroStartLevel(this ReportWrapper report, bool initiator = true)
        {
            // This starts from the experience before the battle, so the level is the one the hero
            // entered with.
            var xp = report.GetTotalHeroXp(initiator);
            // Level 1 needs no threshold, so every hero starts counting from there.
            uint level = 1;
            HeroLevelDescriptor next;
            // The loop climbs while the next level has a descriptor and its TotalXP is at or below
            // xp. For example, with thresholds of 100 for level 2, 250 for level 3 and 400 for
            // level 4, and xp of 250: level 2 passes (100<=250), level 3 passes (250<=250), and
            // level 4 fails (400>250), so the result is 3. Experience past the last descriptor
            // keeps the top level.
            while ((next = Game.Data.TryGetHeroDescriptorByLevel(level + 1)) != null && (ulong) next.TotalXP <= xp)
            {
                level++;
            }
            return level;
        }

        /// <summary>
        /// Where the report happened: with initiator the initiator's own city, otherwise the
        /// march's target (the deposit, monster, NPC or ruins, or the other side's city).
        /// </summary>
        public static KingdomLocation GetLocation(this ReportWrapper report, bool initiator = false)
        {
            // Kinds with a map target return it for the non-initiator side. Everything else falls
            // back to the asked side's city.
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.MarchPurposeMismatchKind:
                    // A refused march and a gathering have one place, their destination, whichever
                    // side is asked.
                    return report.PurposeMismatchReport.Destination;
                case ReportKind.ResourceGatheringReportKind:
                    return report.ResourceYieldReport.Destination;
                case ReportKind.MonsterReportKind:
                    return initiator ? report.MonsterBattleReport.CityLocation : report.MonsterBattleReport.MonsterLocation;
                case ReportKind.FieldReportKind:
                    // The initiator's own city comes from its user info, so it is null if that
                    // side has none.
                    return initiator ? GetCityLocation(report, true) : report.FieldBattleReport.DepositLocation;
                case ReportKind.NPCSiegeReportKind:
                    return initiator ? GetCityLocation(report, true) : report.NPCSiegeReport.NPCLocation;
                case ReportKind.NPCEspionageReportKind:
                    return initiator ? GetCityLocation(report, true) : report.NPCEspionageReport.NPCLocation;
                case ReportKind.RuinSiegeReportKind:
                    return initiator ? GetCityLocation(report, true) : report.RuinSiegeBattleReport.RuinLocation;
                case ReportKind.NpcRuinSiegeReportKind:
                    return initiator ? GetCityLocation(report, true) : report.NpcRuinSiegeReport.RuinLocation;
                case ReportKind.RuinEspionageReportKind:
                    return initiator ? GetCityLocation(report, true) : report.RuinEspionageReport.RuinLocation;
                case ReportKind.JointAttackReportKind:
                case ReportKind.NpcCitadelJointAttackBattleReport:
                    // A joint attack aimed at an alliance hall puts the hall's location as the
                    // target. Without hall info it falls through to the defender's city.
                    if (!initiator)
                    {
                        var battle = (ReportKind) report.ReportKind == ReportKind.JointAttackReportKind ? report.JointAttackReport : report.NpcCitadelJointAttackReport;
                        if (battle.DefenderInfo != null && battle.DefenderInfo.AHInfoCropped != null)
                            return battle.DefenderInfo.AHInfoCropped.Location;
                    }
                    return GetCityLocation(report, initiator);
                case ReportKind.SatelliteBattleReportKind:
                    // A satellite battle follows the same rule as a joint attack: the hall's
                    // location if the defender holds hall info, otherwise the asked side's city.
                    if (!initiator && report.BattleForSatelliteSiegeCampReport.DefenderInfo != null && report.BattleForSatelliteSiegeCampReport.DefenderInfo.AHInfoCropped != null)
                        return report.BattleForSatelliteSiegeCampReport.DefenderInfo.AHInfoCropped.Location;
                    return GetCityLocation(report, initiator);
                default:
                    // Trade, reinforcement, siege, espionage and system kinds all give the asked
                    // side's city, which is null where that side has no user info.
                    return GetCityLocation(report, initiator);
            }
        }

        /// <summary>
        /// The map object the report is about (a deposit or monster camp, a monster, an NPC, ruins),
        /// built from what the report holds; an empty cell for other reports.
        /// </summary>
        public static KingdomCellObjectRpc GetKingdomCellObject(this ReportWrapper report)
        {
            // CityName starts empty rather than null. Only the ruin cases put a name in it.
            var cellObject = new KingdomCellObjectRpc { CityName = string.Empty };
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.ResourceGatheringReportKind:
                    // A gathering spot also copies the report's monster kind id as it stands.
                    cellObject.ObjectType = (int) KingdomCellObjectType.ResourceGenerator;
                    cellObject.GeneratorKind = (int) report.ResourceYieldReport.SpotKind;
                    cellObject.ObjectLevel = report.ResourceYieldReport.SpotLevel;
                    cellObject.MonsterKindId = report.ResourceYieldReport.MonsterKindId;
                    break;
                case ReportKind.MonsterReportKind:
                    cellObject.ObjectType = (int) KingdomCellObjectType.Monster;
                    cellObject.MonsterKindId = report.MonsterBattleReport.MonsterKindId;
                    cellObject.ObjectLevel = report.MonsterBattleReport.MonsterLevel;
                    break;
                case ReportKind.NPCSiegeReportKind:
                    // NPC payloads already hold the object type as an int, so no cast is needed.
                    cellObject.ObjectType = report.NPCSiegeReport.NPCType;
                    cellObject.ObjectLevel = report.NPCSiegeReport.NPCLevel;
                    cellObject.IsNpc = true;
                    break;
                case ReportKind.NPCEspionageReportKind:
                    cellObject.ObjectType = report.NPCEspionageReport.NPCType;
                    cellObject.ObjectLevel = report.NPCEspionageReport.NPCLevel;
                    cellObject.IsNpc = true;
                    break;
                case ReportKind.RuinSiegeReportKind:
                case ReportKind.NpcRuinSiegeReportKind:
                {
                    var battle = (ReportKind) report.ReportKind == ReportKind.RuinSiegeReportKind ? report.RuinSiegeBattleReport : report.NpcRuinSiegeReport;
                    cellObject.ObjectType = (int) KingdomCellObjectType.PassiveRuins;
                    cellObject.ObjectLevel = battle.RuinLevel;
                    cellObject.CityName = battle.RuinName ?? string.Empty;
                    // The player and NPC ruin sieges share one layout. Only the NPC one sets
                    // IsNpc.
                    cellObject.IsNpc = (ReportKind) report.ReportKind == ReportKind.NpcRuinSiegeReportKind;
                    break;
                }
                case ReportKind.RuinEspionageReportKind:
                    cellObject.ObjectType = (int) KingdomCellObjectType.PassiveRuins;
                    cellObject.ObjectLevel = report.RuinEspionageReport.RuinLevel;
                    cellObject.CityName = report.RuinEspionageReport.RuinName ?? string.Empty;
                    // Ruin espionage leaves IsNpc at false.
                    break;
                case ReportKind.NpcCitadelJointAttackBattleReport:
                    // A citadel gets its type and the NPC flag, but its level is left at the
                    // default.
                    cellObject.ObjectType = (int) KingdomCellObjectType.NpcCitadel;
                    cellObject.IsNpc = true;
                    break;
            }
            // For a kind with no case, the cell keeps its default fields and an empty name.
            return cellObject;
        }

        /// <summary>
        /// The name of the NPC of that type the report is about; without a report, the type's
        /// general name.
        /// </summary>
        public static string GetNPCLocalizedName(this ReportWrapper report, KingdomCellObjectType npcType)
        {
            // Without a report there is a blank cell, so the name comes from the type alone.
            var cellObject = report == null ? new KingdomCellObjectRpc { CityName = string.Empty } : report.GetKingdomCellObject();
            // The requested type overwrites the one GetKingdomCellObject set, while the level and
            // name taken from the report stay.
            cellObject.ObjectType = (int) npcType;
            return cellObject.GetName();
        }

        /// <summary>
        /// Whether the player's side came out well: won its battle (as attacker or defender) or
        /// its espionage; reports that are not contests count as successful.
        /// </summary>
        public static bool IsSuccess(this ReportWrapper report)
        {
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.FieldReportKind:
                case ReportKind.SiegeReportKind:
                case ReportKind.EspionageReportKind:
                case ReportKind.JointAttackReportKind:
                case ReportKind.NpcCitadelJointAttackBattleReport:
                case ReportKind.SatelliteBattleReportKind:
                case ReportKind.NPCSiegeReportKind:
                case ReportKind.NPCEspionageReportKind:
                case ReportKind.RuinSiegeReportKind:
                case ReportKind.NpcRuinSiegeReportKind:
                case ReportKind.RuinEspionageReportKind:
                    // The player's seat comes from IsAttackerMySide, and IsWinner checks whether
                    // that seat won. Monster hunts are not listed here, so they count as
                    // successful whatever their outcome.
                    return report.IsWinner(IsAttackerMySide(report));
                default:
                    return true;
            }
        }

        /// <summary>
        /// The outcome of the report's battle or espionage; a report that is no contest counts as
        /// won by its initiator.
        /// </summary>
        public static BattleResult GetBattleResult(this ReportWrapper report)
        {
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.FieldReportKind:
                    return report.FieldBattleReport.BattleResult;
                case ReportKind.SiegeReportKind:
                    // Siege and espionage store a yes-or-no flag, which is mapped onto the two
                    // BattleResult values.
                    return report.SiegeBattleReport.AttackerWon ? BattleResult.AttackerWon : BattleResult.DefenderWon;
                case ReportKind.EspionageReportKind:
                    return report.EspionageReport.Succeeded ? BattleResult.AttackerWon : BattleResult.DefenderWon;
                case ReportKind.JointAttackReportKind:
                    return report.JointAttackReport.BattleResult;
                case ReportKind.NpcCitadelJointAttackBattleReport:
                    return report.NpcCitadelJointAttackReport.BattleResult;
                case ReportKind.SatelliteBattleReportKind:
                    return report.BattleForSatelliteSiegeCampReport.BattleResult;
                case ReportKind.NPCSiegeReportKind:
                    return report.NPCSiegeReport.BattleResult;
                case ReportKind.NPCEspionageReportKind:
                    return report.NPCEspionageReport.BattleResult;
                case ReportKind.RuinSiegeReportKind:
                    return report.RuinSiegeBattleReport.BattleResult;
                case ReportKind.NpcRuinSiegeReportKind:
                    return report.NpcRuinSiegeReport.BattleResult;
                case ReportKind.RuinEspionageReportKind:
                    return report.RuinEspionageReport.BattleResult;
                default:
                    // Kinds that are not contests report AttackerWon, so IsWinner(true) is true
                    // for them.
                    return BattleResult.AttackerWon;
            }
        }

        public static bool IsWinner(this ReportWrapper report, bool initiator)
        {
            // The comparison works both ways: AttackerWon with initiator true gives true, and
            // DefenderWon with initiator false gives (false)==false, also true. Any result other
            // than AttackerWon counts as a loss for the initiator and a win for the other side.
            return (report.GetBattleResult() == BattleResult.AttackerWon) == initiator;
        }

        public static UserId GetUserId(this ReportWrapper report, bool initiator)
        {
            var info = report.GetUserInfo(initiator);
            // This is null both when the side has no info and when that info lacks UserInfo.
            return info == null || info.UserInfo == null ? null : info.UserInfo.UserId;
        }

        /// <summary>
        /// The army the report is about: the reinforcement sent, or the army that gathered.
        /// </summary>
        public static ArmyState GetArmy(this ReportWrapper report)
        {
            // Every other kind, battles included, gives null. Battle armies come from
            // GetArmySurvived instead.
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.ReinforcementReportKind:
                    return report.ReinforcementReport.Reinforcement;
                case ReportKind.ResourceGatheringReportKind:
                    return report.ResourceYieldReport.SurvivedArmy;
                default:
                    return null;
            }
        }

        /// <summary>
        /// What the report brought: gathered or received resources, a monster's rewards, loot
        /// taken in a siege or found by spies.
        /// </summary>
        public static global::System.Collections.Generic.IEnumerable<InventoryItem> GetRewards(this ReportWrapper report)
        {
            // Each listed kind keeps its loot in a LootBag, so all of them end in one conversion
            // below.
            LootBag loot;
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.ResourceGatheringReportKind:
                    loot = report.ResourceYieldReport.ResourceYield;
                    break;
                case ReportKind.MonsterReportKind:
                    loot = report.MonsterBattleReport.Rewards;
                    break;
                case ReportKind.TradeReportKind:
                    loot = report.TradeConvoyReport.ReceivedResources;
                    break;
                case ReportKind.SiegeReportKind:
                    loot = report.SiegeBattleReport.StolenLoot;
                    break;
                case ReportKind.NPCSiegeReportKind:
                    loot = report.NPCSiegeReport.StolenLoot;
                    break;
                case ReportKind.RuinSiegeReportKind:
                    loot = report.RuinSiegeBattleReport.StolenLoot;
                    break;
                case ReportKind.NpcRuinSiegeReportKind:
                    loot = report.NpcRuinSiegeReport.StolenLoot;
                    break;
                case ReportKind.EspionageReportKind:
                    // For player and ruin espionage these are the defender's resources seen by the
                    // spies. NPC espionage uses its StolenLoot field instead.
                    loot = report.EspionageReport.DefenderResources;
                    break;
                case ReportKind.NPCEspionageReportKind:
                    loot = report.NPCEspionageReport.StolenLoot;
                    break;
                case ReportKind.RuinEspionageReportKind:
                    loot = report.RuinEspionageReport.DefenderResources;
                    break;
                default:
                    loot = null;
                    break;
            }
            // A missing bag gives an empty array, so callers can enumerate the result without a
            // null check.
            return loot == null ? new InventoryItem[0] : (global::System.Collections.Generic.IEnumerable<InventoryItem>) loot.Items;
        }

        /// <summary>
        /// That side's army (or spies) left after the battle; null where the report keeps none.
        /// </summary>
        public static ArmyState GetArmySurvived(this ReportWrapper report, bool initiator)
        {
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.FieldReportKind:
                    return initiator ? report.FieldBattleReport.SurvivedAttackerArmy : report.FieldBattleReport.SurvivedDefenderArmy;
                case ReportKind.SiegeReportKind:
                    return initiator ? report.SiegeBattleReport.SurvivedAttackerArmy : report.SiegeBattleReport.SurvivedDefenderArmy;
                case ReportKind.EspionageReportKind:
                    return initiator ? report.EspionageReport.SurvivedAttackerSpies : report.EspionageReport.SurvivedDefenderSpies;
                case ReportKind.JointAttackReportKind:
                    // Joint attacks sum every attacker's survivors for the initiator, while the
                    // defender side is the single army.
                    return initiator ? report.JointAttackReport.TotalSurvivedAttackerArmy : report.JointAttackReport.SurvivedDefenderArmy;
                case ReportKind.NpcCitadelJointAttackBattleReport:
                    return initiator ? report.NpcCitadelJointAttackReport.TotalSurvivedAttackerArmy : report.NpcCitadelJointAttackReport.SurvivedDefenderArmy;
                case ReportKind.SatelliteBattleReportKind:
                    return initiator ? report.BattleForSatelliteSiegeCampReport.SurvivedAttackerArmy : report.BattleForSatelliteSiegeCampReport.SurvivedDefenderArmy;
                case ReportKind.NPCSiegeReportKind:
                    return initiator ? report.NPCSiegeReport.SurvivedAttackerArmy : report.NPCSiegeReport.SurvivedDefenderArmy;
                case ReportKind.NPCEspionageReportKind:
                    return initiator ? report.NPCEspionageReport.SurvivedAttackerSpies : report.NPCEspionageReport.SurvivedDefenderSpies;
                case ReportKind.RuinSiegeReportKind:
                    return initiator ? report.RuinSiegeBattleReport.SurvivedAttackerArmy : report.RuinSiegeBattleReport.SurvivedDefenderArmy;
                case ReportKind.NpcRuinSiegeReportKind:
                    return initiator ? report.NpcRuinSiegeReport.SurvivedAttackerArmy : report.NpcRuinSiegeReport.SurvivedDefenderArmy;
                case ReportKind.RuinEspionageReportKind:
                    return initiator ? report.RuinEspionageReport.SurvivedAttackerSpies : report.RuinEspionageReport.SurvivedDefenderSpies;
                case ReportKind.ResourceGatheringReportKind:
                    // A gathering has only one army, the gatherer's.
                    return initiator ? report.ResourceYieldReport.SurvivedArmy : null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// That side's losses in the battle; null where the report keeps none.
        /// </summary>
        public static ArmyDelta GetArmyLosses(this ReportWrapper report, bool initiator)
        {
            // This mirrors GetArmySurvived kind for kind, with the same total for joint attackers
            // and the same single gatherer side.
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.FieldReportKind:
                    return initiator ? report.FieldBattleReport.AttackerLosses : report.FieldBattleReport.DefenderLosses;
                case ReportKind.SiegeReportKind:
                    return initiator ? report.SiegeBattleReport.AttackerLosses : report.SiegeBattleReport.DefenderLosses;
                case ReportKind.EspionageReportKind:
                    return initiator ? report.EspionageReport.AttackerLosses : report.EspionageReport.DefenderLosses;
                case ReportKind.JointAttackReportKind:
                    return initiator ? report.JointAttackReport.TotalAttackerLosses : report.JointAttackReport.DefenderLosses;
                case ReportKind.NpcCitadelJointAttackBattleReport:
                    return initiator ? report.NpcCitadelJointAttackReport.TotalAttackerLosses : report.NpcCitadelJointAttackReport.DefenderLosses;
                case ReportKind.SatelliteBattleReportKind:
                    return initiator ? report.BattleForSatelliteSiegeCampReport.AttackerLosses : report.BattleForSatelliteSiegeCampReport.DefenderLosses;
                case ReportKind.NPCSiegeReportKind:
                    return initiator ? report.NPCSiegeReport.AttackerLosses : report.NPCSiegeReport.DefenderLosses;
                case ReportKind.NPCEspionageReportKind:
                    return initiator ? report.NPCEspionageReport.AttackerLosses : report.NPCEspionageReport.DefenderLosses;
                case ReportKind.RuinSiegeReportKind:
                    return initiator ? report.RuinSiegeBattleReport.AttackerLosses : report.RuinSiegeBattleReport.DefenderLosses;
                case ReportKind.NpcRuinSiegeReportKind:
                    return initiator ? report.NpcRuinSiegeReport.AttackerLosses : report.NpcRuinSiegeReport.DefenderLosses;
                case ReportKind.RuinEspionageReportKind:
                    return initiator ? report.RuinEspionageReport.AttackerLosses : report.RuinEspionageReport.DefenderLosses;
                case ReportKind.ResourceGatheringReportKind:
                    return initiator ? report.ResourceYieldReport.Losses : null;
                default:
                    return null;
            }
        }

        public static ReportIconType GetIconType(this ReportWrapper report)
        {
            // Success and seat are worked out first for every kind, though only the battle and
            // espionage cases use them.
            var success = report.IsSuccess();
            var attacking = IsAttackerMySide(report);
            switch ((ReportKind) report.ReportKind)
            {
                case ReportKind.MonsterReportKind:
                case ReportKind.FieldReportKind:
                case ReportKind.SiegeReportKind:
                case ReportKind.SatelliteBattleReportKind:
                case ReportKind.NPCSiegeReportKind:
                case ReportKind.RuinSiegeReportKind:
                case ReportKind.NpcRuinSiegeReportKind:
                    // For example, the player defended and lost: attacking is false and success is
                    // false, so the icon is FailedDefence. A monster hunt is always attacking and
                    // always successful, so it gets SuccessfulAttack.
                    if (attacking)
                        return success ? ReportIconType.SuccessfulAttack : ReportIconType.FailedAttack;
                    return success ? ReportIconType.SuccessfulDefence : ReportIconType.FailedDefence;
                case ReportKind.EspionageReportKind:
                case ReportKind.NPCEspionageReportKind:
                case ReportKind.RuinEspionageReportKind:
                    if (attacking)
                        return success ? ReportIconType.SuccessfulEspionage : ReportIconType.FailedEspionage;
                    return success ? ReportIconType.SuccessfulDefenceEspionage : ReportIconType.FailedDefenceEspionage;
                case ReportKind.JointAttackReportKind:
                case ReportKind.NpcCitadelJointAttackBattleReport:
                    if (attacking)
                        return success ? ReportIconType.SuccessfulJointAttack : ReportIconType.FailedJointAttack;
                    return success ? ReportIconType.SuccessfulDefenceJointAttack : ReportIconType.FailedDefenceJointAttack;
                case ReportKind.ResourceGatheringReportKind:
                    return ReportIconType.SuccessfulGathering;
                case ReportKind.TradeReportKind:
                    return ReportIconType.ReceivedTradeConvoy;
                case ReportKind.ReinforcementReportKind:
                    // If the receiver is on the player's side, the reinforcement came in.
                    // Otherwise it was sent.
                    return IsMySide(report.GetUserInfo(false)) ? ReportIconType.ReinforcementRecieved : ReportIconType.ReinforcementSend;
                case ReportKind.MarchPurposeMismatchKind:
                    return ReportIconType.MarchMismatch;
                default:
                    // System kinds and anything unlisted fall back to the scouting icon.
                    return ReportIconType.Scouting;
            }
        }

        /// <summary>
        /// The line under the report's title: why a march was refused, otherwise the title itself.
        /// </summary>
        public static string GetMessage(this ReportWrapper report)
        {
            // Only a refused march replaces the title with its cause, read through the
            // "<Cause>_Report" term.
            if ((ReportKind) report.ReportKind == ReportKind.MarchPurposeMismatchKind)
                return ((PurposeMismatchCause) report.PurposeMismatchReport.Cause).GetLocalizedString();
            return report.GetIconType().GetLocalizedString();
        }

        public static AsyncSprite GetBackgroundImage(this ReportWrapper report)
        {
            // The background follows IsSuccess, so reports that are not contests get the success
            // background.
            return IconPreloader.LoadExternalSprite(report.IsSuccess() ? "ReportBackgroundSuccess" : "ReportBackgroundFail");
        }

        /// <summary>
        /// The side is the player or someone in the player's alliance, or an alliance hall the
        /// player's alliance holds.
        /// </summary>
        public static bool IsMeOrSameAlliance(this ReportInfoContainer info)
        {
            // Hall info decides alone when present, even if the side also carries user info.
            if (info.AHInfoCropped != null)
                return info.AHInfoCropped.IsOurAllianceHall();
            return IsMySide(info.UserReportInfo);
        }

        private static UserReportInfo Pick(ReportInfoContainer container, UserReportInfo obsolete)
        {
            // The newer container wins whenever it exists. If the container is there but its
            // UserReportInfo is null, the result is null with no fallback.
            return container != null ? container.UserReportInfo : obsolete;
        }

        private static KingdomLocation GetCityLocation(ReportWrapper report, bool initiator)
        {
            var info = report.GetUserInfo(initiator);
            // This returns the asked side's own city, or null when that side has no user info.
            return info == null || info.UserInfo == null ? null : info.UserInfo.UserLocation;
        }

        /// <summary>
        /// The player attacked, or (when neither side is the player, as in alliance mates'
        /// reports) the attacker is in the player's alliance. A monster hunt is always the
        /// player's attack.
        /// </summary>
        private static bool IsAttackerMySide(ReportWrapper report)
        {
            // Kinds with no attacker (trade, reinforcement, system) and an attacker without info
            // both count as not attacking.
            var attacker = report.GetAttackerUserInfo();
            if (attacker == null)
                return false;
            // The player being the attacker decides first. A monster hunt passes even when the
            // info has no UserInfo.
            if ((ReportKind) report.ReportKind == ReportKind.MonsterReportKind || IsPlayer(attacker))
                return true;
            // Next, the player being the defender rules the attack out. So in a fight between the
            // player and an alliance mate, the player's own seat decides the answer.
            var defender = report.GetUserInfo(false);
            if (defender != null && IsPlayer(defender))
                return false;
            // Neither side is the player, so an attacker in the player's alliance makes it the
            // player's attack.
            return IsMySide(attacker);
        }

        private static bool IsPlayer(UserReportInfo info)
        {
            // A side without UserInfo is never the player.
            return info.UserInfo != null && Game.State.IsPlayer(info.UserInfo.UserId);
        }

        private static bool IsMySide(UserReportInfo info)
        {
            // The side counts as the player's if its user id is the player's or its alliance is
            // the player's alliance.
            return info != null && info.UserInfo != null
                   && (Game.State.IsPlayer(info.UserInfo.UserId) || Game.State.AlliancesManager.IsMyAlliance(info.UserInfo.AllianceInfo));
        }
    }
}
