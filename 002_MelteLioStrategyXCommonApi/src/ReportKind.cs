/*
 * Lists the report kinds the API can name, carried as an integer in protobuf and as a fixed string
 * in XML. Each member repeats its C# value in ProtoEnum Value and its identifier in both XmlEnum
 * and ProtoEnum Name, so the two formats agree member by member. Only these numbers and strings
 * matter for serialization; declaration order and C# identifiers do not. Renumbering a member or
 * editing one of its strings therefore changes what stored or sent data means.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  /// <summary>
  /// XmlType and ProtoContract fix the serialized type name as ReportKind, so renaming the C# enum
  /// leaves XML and protobuf output unchanged.
  /// </summary>
  [XmlType(TypeName = "ReportKind")]
  [ProtoContract(Name = @"ReportKind")]
  public enum ReportKind
  {
    /// <summary>
    /// Unspecified is 0, the default of any ReportKind field or local, so a report whose kind was
    /// never set reads as Unspecified.
    /// </summary>
    [XmlEnum("Unspecified")] [ProtoEnum(Name = @"Unspecified", Value = 0)] Unspecified = 0,
    [XmlEnum("FieldReportKind")] [ProtoEnum(Name = @"FieldReportKind", Value = 1)] FieldReportKind = 1,
    [XmlEnum("SiegeReportKind")] [ProtoEnum(Name = @"SiegeReportKind", Value = 2)] SiegeReportKind = 2,
    [XmlEnum("MonsterReportKind")] [ProtoEnum(Name = @"MonsterReportKind", Value = 3)] MonsterReportKind = 3,
    [XmlEnum("ResourceGatheringReportKind")] [ProtoEnum(Name = @"ResourceGatheringReportKind", Value = 4)] ResourceGatheringReportKind = 4,
    /// <summary>
    /// Numbering skips 5: no member holds it, so (ReportKind)5 still compiles and casts, but
    /// Enum.IsDefined returns false for it.
    /// </summary>
    [XmlEnum("ReinforcementReportKind")] [ProtoEnum(Name = @"ReinforcementReportKind", Value = 6)] ReinforcementReportKind = 6,
    [XmlEnum("TradeReportKind")] [ProtoEnum(Name = @"TradeReportKind", Value = 7)] TradeReportKind = 7,
    [XmlEnum("MarchPurposeMismatchKind")] [ProtoEnum(Name = @"MarchPurposeMismatchKind", Value = 8)] MarchPurposeMismatchKind = 8,
    /// <summary>
    /// EspionageReportKind (10) is declared before JointAttackReportKind (9), but Enum.GetValues
    /// lists members by value, so 9 comes first; code that walks the members cannot rely on source
    /// order.
    /// </summary>
    [XmlEnum("EspionageReportKind")] [ProtoEnum(Name = @"EspionageReportKind", Value = 10)] EspionageReportKind = 10,
    [XmlEnum("JointAttackReportKind")] [ProtoEnum(Name = @"JointAttackReportKind", Value = 9)] JointAttackReportKind = 9,
    /// <summary>
    /// The AllianceHall kinds take 11 to 14, inside the first band, which runs from 0 to 21.
    /// </summary>
    [XmlEnum("AllianceHallTradeReportKind")] [ProtoEnum(Name = @"AllianceHallTradeReportKind", Value = 11)] AllianceHallTradeReportKind = 11,
    [XmlEnum("AllianceHallSiegeReportKind")] [ProtoEnum(Name = @"AllianceHallSiegeReportKind", Value = 12)] AllianceHallSiegeReportKind = 12,
    [XmlEnum("AllianceHallJointAttackReportKind")] [ProtoEnum(Name = @"AllianceHallJointAttackReportKind", Value = 13)] AllianceHallJointAttackReportKind = 13,
    [XmlEnum("AllianceHallEspionageReportKind")] [ProtoEnum(Name = @"AllianceHallEspionageReportKind", Value = 14)] AllianceHallEspionageReportKind = 14,
    [XmlEnum("NPCSiegeReportKind")] [ProtoEnum(Name = @"NPCSiegeReportKind", Value = 15)] NPCSiegeReportKind = 15,
    [XmlEnum("NPCEspionageReportKind")] [ProtoEnum(Name = @"NPCEspionageReportKind", Value = 16)] NPCEspionageReportKind = 16,
    [XmlEnum("RuinEspionageReportKind")] [ProtoEnum(Name = @"RuinEspionageReportKind", Value = 17)] RuinEspionageReportKind = 17,
    [XmlEnum("RuinSiegeReportKind")] [ProtoEnum(Name = @"RuinSiegeReportKind", Value = 18)] RuinSiegeReportKind = 18,
    [XmlEnum("SatelliteBattleReportKind")] [ProtoEnum(Name = @"SatelliteBattleReportKind", Value = 19)] SatelliteBattleReportKind = 19,
    /// <summary>
    /// Unlike its neighbours, this identifier ends in BattleReport rather than Kind, and both
    /// serialized strings use that exact text.
    /// </summary>
    [XmlEnum("NpcCitadelJointAttackBattleReport")] [ProtoEnum(Name = @"NpcCitadelJointAttackBattleReport", Value = 20)] NpcCitadelJointAttackBattleReport = 20,
    [XmlEnum("NpcRuinSiegeReportKind")] [ProtoEnum(Name = @"NpcRuinSiegeReportKind", Value = 21)] NpcRuinSiegeReportKind = 21,
    /// <summary>
    /// A second band starts here: no member lies between 21 and 1001, and this band runs from 1001
    /// to 1006.
    /// </summary>
    [XmlEnum("PersonalEventGoalReportKind")] [ProtoEnum(Name = @"PersonalEventGoalReportKind", Value = 1001)] PersonalEventGoalReportKind = 1001,
    [XmlEnum("AllianceEventGoalReportKind")] [ProtoEnum(Name = @"AllianceEventGoalReportKind", Value = 1002)] AllianceEventGoalReportKind = 1002,
    [XmlEnum("PersonalLadderWinReportKind")] [ProtoEnum(Name = @"PersonalLadderWinReportKind", Value = 1003)] PersonalLadderWinReportKind = 1003,
    [XmlEnum("AllianceLadderWinReportKind")] [ProtoEnum(Name = @"AllianceLadderWinReportKind", Value = 1004)] AllianceLadderWinReportKind = 1004,
    [XmlEnum("WelcomeBackReportKind")] [ProtoEnum(Name = @"WelcomeBackReportKind", Value = 1005)] WelcomeBackReportKind = 1005,
    [XmlEnum("ChatBanReportKind")] [ProtoEnum(Name = @"ChatBanReportKind", Value = 1006)] ChatBanReportKind = 1006,
    /// <summary>
    /// This band runs from 1101 to 1108 and then 1110; no member holds 1109.
    /// </summary>
    [XmlEnum("AllianceInvitationReportKind")] [ProtoEnum(Name = @"AllianceInvitationReportKind", Value = 1101)] AllianceInvitationReportKind = 1101,
    [XmlEnum("AllianceJoinedReportKind")] [ProtoEnum(Name = @"AllianceJoinedReportKind", Value = 1102)] AllianceJoinedReportKind = 1102,
    [XmlEnum("AllianceMembersMessageReportKind")] [ProtoEnum(Name = @"AllianceMembersMessageReportKind", Value = 1103)] AllianceMembersMessageReportKind = 1103,
    [XmlEnum("AllianceWallMessageReportKind")] [ProtoEnum(Name = @"AllianceWallMessageReportKind", Value = 1104)] AllianceWallMessageReportKind = 1104,
    [XmlEnum("AllianceRankChangedReportKind")] [ProtoEnum(Name = @"AllianceRankChangedReportKind", Value = 1105)] AllianceRankChangedReportKind = 1105,
    [XmlEnum("AllianceDisbandReportKind")] [ProtoEnum(Name = @"AllianceDisbandReportKind", Value = 1106)] AllianceDisbandReportKind = 1106,
    [XmlEnum("AllianceLeftReportKind")] [ProtoEnum(Name = @"AllianceLeftReportKind", Value = 1107)] AllianceLeftReportKind = 1107,
    [XmlEnum("AllianceExpelledFromReportKind")] [ProtoEnum(Name = @"AllianceExpelledFromReportKind", Value = 1108)] AllianceExpelledFromReportKind = 1108,
    [XmlEnum("AllianceChiefChangedReportKind")] [ProtoEnum(Name = @"AllianceChiefChangedReportKind", Value = 1110)] AllianceChiefChangedReportKind = 1110,
    /// <summary>
    /// Two further bands follow, 1200 to 1201 and 1300 to 1302, with no other members in those
    /// hundreds.
    /// </summary>
    [XmlEnum("AllianceHallLostReportKind")] [ProtoEnum(Name = @"AllianceHallLostReportKind", Value = 1200)] AllianceHallLostReportKind = 1200,
    [XmlEnum("AllianceHallConqueredReportKind")] [ProtoEnum(Name = @"AllianceHallConqueredReportKind", Value = 1201)] AllianceHallConqueredReportKind = 1201,
    [XmlEnum("SatelliteCapturedByEnemyReportKind")] [ProtoEnum(Name = @"SatelliteCapturedByEnemyReportKind", Value = 1300)] SatelliteCapturedByEnemyReportKind = 1300,
    [XmlEnum("SatelliteBrokeFreeReportKind")] [ProtoEnum(Name = @"SatelliteBrokeFreeReportKind", Value = 1301)] SatelliteBrokeFreeReportKind = 1301,
    [XmlEnum("SatelliteCapturedReportKind")] [ProtoEnum(Name = @"SatelliteCapturedReportKind", Value = 1302)] SatelliteCapturedReportKind = 1302,
    /// <summary>
    /// From 2001 on, identifiers and serialized strings drop the ReportKind suffix, and this last
    /// band runs from 2001 to 2007 without gaps.
    /// </summary>
    [XmlEnum("ChiefReportMembershipChanged")] [ProtoEnum(Name = @"ChiefReportMembershipChanged", Value = 2001)] ChiefReportMembershipChanged = 2001,
    /// <summary>
    /// Named by the client (004), which handles them apart; no member above means the same.
    /// </summary>
    [XmlEnum("ArmyReturningFromAttack")] [ProtoEnum(Name = @"ArmyReturningFromAttack", Value = 2002)] ArmyReturningFromAttack = 2002,
    [XmlEnum("ArmyReturningFromScouting")] [ProtoEnum(Name = @"ArmyReturningFromScouting", Value = 2003)] ArmyReturningFromScouting = 2003,
    [XmlEnum("InvasionFailure")] [ProtoEnum(Name = @"InvasionFailure", Value = 2004)] InvasionFailure = 2004,
    [XmlEnum("JudgementReport")] [ProtoEnum(Name = @"JudgementReport", Value = 2005)] JudgementReport = 2005,
    /// <summary>
    /// The digits are part of the XML and protobuf name as written; the wire number is 2006.
    /// </summary>
    [XmlEnum("PVEBattle2013")] [ProtoEnum(Name = @"PVEBattle2013", Value = 2006)] PVEBattle2013 = 2006,
    [XmlEnum("ResourcesReturning")] [ProtoEnum(Name = @"ResourcesReturning", Value = 2007)] ResourcesReturning = 2007,
  }
}
