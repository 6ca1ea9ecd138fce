/*
 * Gives a fixed number and fixed XML text to each member of nineteen game-related enumerations
 * that are exchanged as data. Seventeen of them carry XmlType and XmlEnum attributes, which set
 * the XML text for the type and for each member. They also carry ProtoContract and ProtoEnum
 * attributes, whose Name repeats that text and whose Value repeats the member's own integer. There
 * are no methods or shared state. The rule that holds across the file is that a member's number
 * and its XML string are part of the exchanged data, so changing either, or giving an old number
 * to a new member, changes how values already written are read back. NatureOfUnit and Pf carry
 * none of these attributes.
 */
using System.Xml;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Every member's XML text and protobuf name are its own two-letter name, and each Value equals
    /// its constant, numbered 0 to 17 without gaps. The XmlEnum string fixes the XML text, so
    /// renaming a member in C# alone leaves the XML unchanged. Editing the string, on the other
    /// hand, changes what readers of earlier XML must match. Renumbering a member would make stored
    /// values decode as a different member.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "LanguageKindShort")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "LanguageKindShort")]
    public enum LanguageKindShort
    {
        
        /// <summary>
        /// en is 0, so default(LanguageKindShort) is en: a field of this type that is never
        /// assigned reads as en rather than as a missing value.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("en")]
        [global::ProtoBuf.ProtoEnum(Name = @"en", Value = 0)]
        en = 0,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ru")]
        [global::ProtoBuf.ProtoEnum(Name = @"ru", Value = 1)]
        ru = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("es")]
        [global::ProtoBuf.ProtoEnum(Name = @"es", Value = 2)]
        es = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("de")]
        [global::ProtoBuf.ProtoEnum(Name = @"de", Value = 3)]
        de = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("fr")]
        [global::ProtoBuf.ProtoEnum(Name = @"fr", Value = 4)]
        fr = 4,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("it")]
        [global::ProtoBuf.ProtoEnum(Name = @"it", Value = 5)]
        it = 5,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ja")]
        [global::ProtoBuf.ProtoEnum(Name = @"ja", Value = 6)]
        ja = 6,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ko")]
        [global::ProtoBuf.ProtoEnum(Name = @"ko", Value = 7)]
        ko = 7,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("tr")]
        [global::ProtoBuf.ProtoEnum(Name = @"tr", Value = 8)]
        tr = 8,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("sv")]
        [global::ProtoBuf.ProtoEnum(Name = @"sv", Value = 9)]
        sv = 9,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("no")]
        [global::ProtoBuf.ProtoEnum(Name = @"no", Value = 10)]
        no = 10,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("uk")]
        [global::ProtoBuf.ProtoEnum(Name = @"uk", Value = 11)]
        uk = 11,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("pt")]
        [global::ProtoBuf.ProtoEnum(Name = @"pt", Value = 12)]
        pt = 12,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("tl")]
        [global::ProtoBuf.ProtoEnum(Name = @"tl", Value = 13)]
        tl = 13,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("fa")]
        [global::ProtoBuf.ProtoEnum(Name = @"fa", Value = 14)]
        fa = 14,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("hi")]
        [global::ProtoBuf.ProtoEnum(Name = @"hi", Value = 15)]
        hi = 15,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("iw")]
        [global::ProtoBuf.ProtoEnum(Name = @"iw", Value = 16)]
        iw = 16,
        
        /// <summary>
        /// be is the highest value, 17, so a new member added here would take 18, and every
        /// existing number stays as it is.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("be")]
        [global::ProtoBuf.ProtoEnum(Name = @"be", Value = 17)]
        be = 17,
    }

    /// <summary>
    /// League values start at 1, so default(LeagueType) is 0, which names no member. League1 to
    /// League6 take 1 to 6 in order, UndefinedLeague takes 7, and the last two members go above it
    /// at 8 and 9. A range test such as value &lt;= 6 therefore picks out exactly the six numbered
    /// leagues, but only while new members are added after 9.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "LeagueType")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "LeagueType")]
    public enum LeagueType
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("League1")]
        [global::ProtoBuf.ProtoEnum(Name = @"League1", Value = 1)]
        League1 = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("League2")]
        [global::ProtoBuf.ProtoEnum(Name = @"League2", Value = 2)]
        League2 = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("League3")]
        [global::ProtoBuf.ProtoEnum(Name = @"League3", Value = 3)]
        League3 = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("League4")]
        [global::ProtoBuf.ProtoEnum(Name = @"League4", Value = 4)]
        League4 = 4,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("League5")]
        [global::ProtoBuf.ProtoEnum(Name = @"League5", Value = 5)]
        League5 = 5,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("League6")]
        [global::ProtoBuf.ProtoEnum(Name = @"League6", Value = 6)]
        League6 = 6,
        
        /// <summary>
        /// UndefinedLeague is 7, not 0, so it is a value a sender must set on purpose. It differs
        /// from the unassigned default, and a test for "no league" has to consider both 0 and 7.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("UndefinedLeague")]
        [global::ProtoBuf.ProtoEnum(Name = @"UndefinedLeague", Value = 7)]
        UndefinedLeague = 7,

        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("Diplomat")]
        [global::ProtoBuf.ProtoEnum(Name = @"Diplomat", Value = 8)]
        Diplomat = 8,

        /// <summary>
        /// SpecialArmor is 9, the highest LeagueType value, so the next member added to this enum
        /// would take 10.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("SpecialArmor")]
        [global::ProtoBuf.ProtoEnum(Name = @"SpecialArmor", Value = 9)]
        SpecialArmor = 9,
    }

    /// <summary>
    /// With its single member at 0, MaintenanceWorks is also default(MaintenanceNotificationType),
    /// so an unassigned field and an explicit MaintenanceWorks cannot be told apart. A second kind
    /// would need a number above 0.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "MaintenanceNotificationType")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "MaintenanceNotificationType")]
    public enum MaintenanceNotificationType
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("MaintenanceWorks")]
        [global::ProtoBuf.ProtoEnum(Name = @"MaintenanceWorks", Value = 0)]
        MaintenanceWorks = 0,
    }

    /// <summary>
    /// Loot sources are numbered from 1. UndefinedSource sits at 3, between ResourcePoint (2) and
    /// MonsterBattle (4), so the undefined marker is not an upper bound. The C# default, 0, names
    /// no member.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "MarchCollectedLootFrom")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "MarchCollectedLootFrom")]
    public enum MarchCollectedLootFrom
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("City")]
        [global::ProtoBuf.ProtoEnum(Name = @"City", Value = 1)]
        City = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ResourcePoint")]
        [global::ProtoBuf.ProtoEnum(Name = @"ResourcePoint", Value = 2)]
        ResourcePoint = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("UndefinedSource")]
        [global::ProtoBuf.ProtoEnum(Name = @"UndefinedSource", Value = 3)]
        UndefinedSource = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("MonsterBattle")]
        [global::ProtoBuf.ProtoEnum(Name = @"MonsterBattle", Value = 4)]
        MonsterBattle = 4,
    }

    /// <summary>
    /// March kinds run 1 to 14 without gaps and 0 is not a member, so a march whose kind was never
    /// set holds a value that no case of a switch over this enum matches. Protobuf carries each
    /// member's number and XML carries its name, so a new kind goes at 15.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "MarchKind")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "MarchKind")]
    public enum MarchKind
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ArmyMarch")]
        [global::ProtoBuf.ProtoEnum(Name = @"ArmyMarch", Value = 1)]
        ArmyMarch = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("TradeConvoyMarch")]
        [global::ProtoBuf.ProtoEnum(Name = @"TradeConvoyMarch", Value = 2)]
        TradeConvoyMarch = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("HeroMarch")]
        [global::ProtoBuf.ProtoEnum(Name = @"HeroMarch", Value = 3)]
        HeroMarch = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ReinforcingMarch")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReinforcingMarch", Value = 4)]
        ReinforcingMarch = 4,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("SpyMarch")]
        [global::ProtoBuf.ProtoEnum(Name = @"SpyMarch", Value = 5)]
        SpyMarch = 5,
        
        /// <summary>
        /// JoinAttackMarch (6) and JointAttackParticipantMarch (7) have different names and
        /// numbers, so each round-trips as its own member in XML and protobuf. Code that matches
        /// one does not match the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("JoinAttackMarch")]
        [global::ProtoBuf.ProtoEnum(Name = @"JoinAttackMarch", Value = 6)]
        JoinAttackMarch = 6,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("JointAttackParticipantMarch")]
        [global::ProtoBuf.ProtoEnum(Name = @"JointAttackParticipantMarch", Value = 7)]
        JointAttackParticipantMarch = 7,
        
        /// <summary>
        /// March kinds the client's map draws and counts and that no other member means: resource
        /// gathering, a move between the player's own places, and a reputation boost.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("CollectResource")]
        [global::ProtoBuf.ProtoEnum(Name = @"CollectResource", Value = 8)]
        CollectResource = 8,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ObjectMove")]
        [global::ProtoBuf.ProtoEnum(Name = @"ObjectMove", Value = 9)]
        ObjectMove = 9,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ObjectReputationBoost")]
        [global::ProtoBuf.ProtoEnum(Name = @"ObjectReputationBoost", Value = 10)]
        ObjectReputationBoost = 10,

        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("Camp")]
        [global::ProtoBuf.ProtoEnum(Name = @"Camp", Value = 11)]
        Camp = 11,

        /// <summary>
        /// GenerationReinforcement, Mining and Recall continue the run without gaps after Camp
        /// (11), ending at 14, the highest MarchKind value.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("GenerationReinforcement")]
        [global::ProtoBuf.ProtoEnum(Name = @"GenerationReinforcement", Value = 12)]
        GenerationReinforcement = 12,

        [global::System.Xml.Serialization.XmlEnumAttribute("Mining")]
        [global::ProtoBuf.ProtoEnum(Name = @"Mining", Value = 13)]
        Mining = 13,

        [global::System.Xml.Serialization.XmlEnumAttribute("Recall")]
        [global::ProtoBuf.ProtoEnum(Name = @"Recall", Value = 14)]
        Recall = 14,
    }

    /// <summary>
    /// State numbers start at 1 and skip 5: Camping is 4 and Returned is 6. An array or loop
    /// indexed by these values has to allow for that hole. Undefined is 7, in the middle of the
    /// list rather than at 0, and 0 itself, the C# default, names no member. The list ends at 24
    /// with MARCH_STATE_KILL_COUNT.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "MarchState")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "MarchState")]
    public enum MarchState
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("MovingForward")]
        [global::ProtoBuf.ProtoEnum(Name = @"MovingForward", Value = 1)]
        MovingForward = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("MovingBackward")]
        [global::ProtoBuf.ProtoEnum(Name = @"MovingBackward", Value = 2)]
        MovingBackward = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Gathering")]
        [global::ProtoBuf.ProtoEnum(Name = @"Gathering", Value = 3)]
        Gathering = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Camping")]
        [global::ProtoBuf.ProtoEnum(Name = @"Camping", Value = 4)]
        Camping = 4,
        
        /// <summary>
        /// Returned is 6, one past the gap left after Camping at 4. Casting the integer 5 to
        /// MarchState gives a value with no name, and Enum.IsDefined returns false for it.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("Returned")]
        [global::ProtoBuf.ProtoEnum(Name = @"Returned", Value = 6)]
        Returned = 6,
        
        /// <summary>
        /// Undefined is an explicit state numbered 7, so it differs both from an unset field (0)
        /// and from every other state in the list.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("Undefined")]
        [global::ProtoBuf.ProtoEnum(Name = @"Undefined", Value = 7)]
        Undefined = 7,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Engaged")]
        [global::ProtoBuf.ProtoEnum(Name = @"Engaged", Value = 8)]
        Engaged = 8,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("WaitingForCellInfo")]
        [global::ProtoBuf.ProtoEnum(Name = @"WaitingForCellInfo", Value = 9)]
        WaitingForCellInfo = 9,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("WaitingForCollectedLoot")]
        [global::ProtoBuf.ProtoEnum(Name = @"WaitingForCollectedLoot", Value = 10)]
        WaitingForCollectedLoot = 10,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("FightingMonster")]
        [global::ProtoBuf.ProtoEnum(Name = @"FightingMonster", Value = 11)]
        FightingMonster = 11,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Reinforcing")]
        [global::ProtoBuf.ProtoEnum(Name = @"Reinforcing", Value = 12)]
        Reinforcing = 12,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("MovingInJointAttack")]
        [global::ProtoBuf.ProtoEnum(Name = @"MovingInJointAttack", Value = 13)]
        MovingInJointAttack = 13,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("WaitingForJointAttackResults")]
        [global::ProtoBuf.ProtoEnum(Name = @"WaitingForJointAttackResults", Value = 14)]
        WaitingForJointAttackResults = 14,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("SiegingSatelliteCity")]
        [global::ProtoBuf.ProtoEnum(Name = @"SiegingSatelliteCity", Value = 15)]
        SiegingSatelliteCity = 15,

        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("DeliverGoods")]
        [global::ProtoBuf.ProtoEnum(Name = @"DeliverGoods", Value = 16)]
        DeliverGoods = 16,

        /// <summary>
        /// The members from GoingForwardReversed (17) to MARCH_STATE_KILL_COUNT (24) continue the
        /// numbering after DeliverGoods at 16, with no further gaps.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("GoingForwardReversed")]
        [global::ProtoBuf.ProtoEnum(Name = @"GoingForwardReversed", Value = 17)]
        GoingForwardReversed = 17,

        [global::System.Xml.Serialization.XmlEnumAttribute("InProcess")]
        [global::ProtoBuf.ProtoEnum(Name = @"InProcess", Value = 18)]
        InProcess = 18,

        [global::System.Xml.Serialization.XmlEnumAttribute("Passing")]
        [global::ProtoBuf.ProtoEnum(Name = @"Passing", Value = 19)]
        Passing = 19,

        [global::System.Xml.Serialization.XmlEnumAttribute("Preparing")]
        [global::ProtoBuf.ProtoEnum(Name = @"Preparing", Value = 20)]
        Preparing = 20,

        [global::System.Xml.Serialization.XmlEnumAttribute("ReturningToLeave")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReturningToLeave", Value = 21)]
        ReturningToLeave = 21,

        [global::System.Xml.Serialization.XmlEnumAttribute("ReturningWithMonsterResource")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReturningWithMonsterResource", Value = 22)]
        ReturningWithMonsterResource = 22,

        [global::System.Xml.Serialization.XmlEnumAttribute("Start")]
        [global::ProtoBuf.ProtoEnum(Name = @"Start", Value = 23)]
        Start = 23,

        /// <summary>
        /// The XML string and protobuf name here are the upper-case text MARCH_STATE_KILL_COUNT,
        /// exactly as the member is spelled. XML readers must match that spelling rather than the
        /// PascalCase used by the other members. At 24, it is currently the highest MarchState
        /// value.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("MARCH_STATE_KILL_COUNT")]
        [global::ProtoBuf.ProtoEnum(Name = @"MARCH_STATE_KILL_COUNT", Value = 24)]
        MARCH_STATE_KILL_COUNT = 24,
    }

    /// <summary>
    /// UndefinedTargetKind is 0, so, unlike most enums here, default(MarchTargetKind) is a named
    /// member, and an unset target reads as undefined rather than as a nameless value. The other
    /// targets run 1 to 4.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "MarchTargetKind")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "MarchTargetKind")]
    public enum MarchTargetKind
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("UndefinedTargetKind")]
        [global::ProtoBuf.ProtoEnum(Name = @"UndefinedTargetKind", Value = 0)]
        UndefinedTargetKind = 0,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("UserTargetKind")]
        [global::ProtoBuf.ProtoEnum(Name = @"UserTargetKind", Value = 1)]
        UserTargetKind = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("AllianceHallTargetKind")]
        [global::ProtoBuf.ProtoEnum(Name = @"AllianceHallTargetKind", Value = 2)]
        AllianceHallTargetKind = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Npc")]
        [global::ProtoBuf.ProtoEnum(Name = @"Npc", Value = 3)]
        Npc = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("NpcCitadelTargetKind")]
        [global::ProtoBuf.ProtoEnum(Name = @"NpcCitadelTargetKind", Value = 4)]
        NpcCitadelTargetKind = 4,
    }

    /// <summary>
    /// This enum has none of the XML or protobuf attributes its neighbours carry, so nothing here
    /// fixes its external names. If XmlSerializer writes it, the member names themselves become the
    /// text, and renaming one changes the output. Values start at 1, so default(NatureOfUnit) is 0
    /// and names no member.
    /// </summary>
    public enum NatureOfUnit
    {
        Warrior = 1,
        Beast = 2,
        Spy = 3
    }

    /// <summary>
    /// The three states run 1 to 3 with no zero member, so a field of this type holds 0, which
    /// matches none of them, until one is assigned.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "NpcCitadelState")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "NpcCitadelState")]
    public enum NpcCitadelState
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Neutral")]
        [global::ProtoBuf.ProtoEnum(Name = @"Neutral", Value = 1)]
        Neutral = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Ally")]
        [global::ProtoBuf.ProtoEnum(Name = @"Ally", Value = 2)]
        Ally = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Hostile")]
        [global::ProtoBuf.ProtoEnum(Name = @"Hostile", Value = 3)]
        Hostile = 3,
    }

    /// <summary>
    /// NpcOrc is 0 and therefore the default, so an NpcKind field left unassigned reads as NpcOrc
    /// rather than as "no kind". NpcCitadelKind here (4) and MarchTargetKind.NpcCitadelTargetKind
    /// (also 4) belong to different types, so comparing them directly needs a cast.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "NpcKind")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "NpcKind")]
    public enum NpcKind
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("NpcOrc")]
        [global::ProtoBuf.ProtoEnum(Name = @"NpcOrc", Value = 0)]
        NpcOrc = 0,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("NpcVillage")]
        [global::ProtoBuf.ProtoEnum(Name = @"NpcVillage", Value = 1)]
        NpcVillage = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("NpcRuins")]
        [global::ProtoBuf.ProtoEnum(Name = @"NpcRuins", Value = 2)]
        NpcRuins = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("NpcPassiveRuins")]
        [global::ProtoBuf.ProtoEnum(Name = @"NpcPassiveRuins", Value = 3)]
        NpcPassiveRuins = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("NpcCitadelKind")]
        [global::ProtoBuf.ProtoEnum(Name = @"NpcCitadelKind", Value = 4)]
        NpcCitadelKind = 4,
    }

    /// <summary>
    /// There are only two states, 1 and 2. The default, 0, belongs to neither.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PassiveRuinState")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "PassiveRuinState")]
    public enum PassiveRuinState
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("GeneratingReinforcements")]
        [global::ProtoBuf.ProtoEnum(Name = @"GeneratingReinforcements", Value = 1)]
        GeneratingReinforcements = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("InDecline")]
        [global::ProtoBuf.ProtoEnum(Name = @"InDecline", Value = 2)]
        InDecline = 2,
    }

    /// <summary>
    /// Pf also has no XML or protobuf attributes. Its values run 0 to 7 without gaps. Two members
    /// differ only in case, M (2) and m (4), which C# allows because identifiers are
    /// case-sensitive. Anything that parses these names case-insensitively, such as Enum.Parse with
    /// ignoreCase true, cannot tell those two apart.
    /// </summary>
    public enum Pf
    {
        /// <summary>
        /// _ is the zero member, so default(Pf) is _ and an unassigned Pf field reads as this
        /// member.
        /// </summary>
        _ = 0,
        K = 1,
        M = 2,
        B = 3,
        m = 4,
        h = 5,
        d = 6,
        p = 7
    }

    /// <summary>
    /// Roles run 1 to 4, with no zero member, so the default 0 names no role in battle.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PlayerRoleInBattle")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "PlayerRoleInBattle")]
    public enum PlayerRoleInBattle
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Offence")]
        [global::ProtoBuf.ProtoEnum(Name = @"Offence", Value = 1)]
        Offence = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Defence")]
        [global::ProtoBuf.ProtoEnum(Name = @"Defence", Value = 2)]
        Defence = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("OffenceAid")]
        [global::ProtoBuf.ProtoEnum(Name = @"OffenceAid", Value = 3)]
        OffenceAid = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("DefenceAid")]
        [global::ProtoBuf.ProtoEnum(Name = @"DefenceAid", Value = 4)]
        DefenceAid = 4,
    }

    /// <summary>
    /// The number in a member's name is not its value. Price1 to Price3 are 1 to 3, but Price5 is
    /// 4, Price10 is 5, no member takes 6, and Price15 through Price99 are 7 through 12. For
    /// example, (int)PriceTier.Price15 is 7, not 15. Code that needs the figure in the name must
    /// map each member explicitly. XML carries the full name, such as "Price15", while protobuf
    /// carries only 7.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PriceTier")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "PriceTier")]
    public enum PriceTier
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price1")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price1", Value = 1)]
        Price1 = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price2")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price2", Value = 2)]
        Price2 = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price3")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price3", Value = 3)]
        Price3 = 3,
        
        /// <summary>
        /// Price5 is the first member whose value (4) differs from the number in its name. From
        /// here to Price99 the two never match.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("Price5")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price5", Value = 4)]
        Price5 = 4,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price10")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price10", Value = 5)]
        Price10 = 5,
        
        /// <summary>
        /// Price15 jumps to 7 because no member has the value 6. An integer 6 cast to PriceTier is
        /// a nameless value that Enum.IsDefined rejects.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("Price15")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price15", Value = 7)]
        Price15 = 7,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price20")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price20", Value = 8)]
        Price20 = 8,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price30")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price30", Value = 9)]
        Price30 = 9,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price45")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price45", Value = 10)]
        Price45 = 10,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price59")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price59", Value = 11)]
        Price59 = 11,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Price99")]
        [global::ProtoBuf.ProtoEnum(Name = @"Price99", Value = 12)]
        Price99 = 12,
    }

    /// <summary>
    /// Providers are numbered 1 to 14 without gaps. UndefinedProvider takes 1 rather than 0, so the
    /// C# default, 0, is a separate value with no name. DefaultProvider (11) is yet another member,
    /// distinct from both.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "ProviderKind")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "ProviderKind")]
    public enum ProviderKind
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("UndefinedProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"UndefinedProvider", Value = 1)]
        UndefinedProvider = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ResearchProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"ResearchProvider", Value = 2)]
        ResearchProvider = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("HeroTalentProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"HeroTalentProvider", Value = 3)]
        HeroTalentProvider = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("BuildingProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"BuildingProvider", Value = 4)]
        BuildingProvider = 4,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("KingdomEventProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"KingdomEventProvider", Value = 5)]
        KingdomEventProvider = 5,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("HeroEquipmentProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"HeroEquipmentProvider", Value = 6)]
        HeroEquipmentProvider = 6,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("BoostCardProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"BoostCardProvider", Value = 7)]
        BoostCardProvider = 7,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("VipProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"VipProvider", Value = 8)]
        VipProvider = 8,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("OverallCityProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"OverallCityProvider", Value = 9)]
        OverallCityProvider = 9,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ArmyProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"ArmyProvider", Value = 10)]
        ArmyProvider = 10,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("DefaultProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"DefaultProvider", Value = 11)]
        DefaultProvider = 11,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("SetProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"SetProvider", Value = 12)]
        SetProvider = 12,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("AllianceHallProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"AllianceHallProvider", Value = 13)]
        AllianceHallProvider = 13,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("SatelliteProvider")]
        [global::ProtoBuf.ProtoEnum(Name = @"SatelliteProvider", Value = 14)]
        SatelliteProvider = 14,
    }

    /// <summary>
    /// UndefinedCause is 0, so an unassigned cause reads as undefined. Causes run up to 21 but skip
    /// 19: CantAttackAlliedAllianceHall is 18 and CantAttackAllianceHallWithShield is 20. Protobuf
    /// sends these numbers, so a new cause needs a number not already used, 22 or higher.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "PurposeMismatchCause")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "PurposeMismatchCause")]
    public enum PurposeMismatchCause
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("UndefinedCause")]
        [global::ProtoBuf.ProtoEnum(Name = @"UndefinedCause", Value = 0)]
        UndefinedCause = 0,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ServerError")]
        [global::ProtoBuf.ProtoEnum(Name = @"ServerError", Value = 1)]
        ServerError = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("SameAlliance")]
        [global::ProtoBuf.ProtoEnum(Name = @"SameAlliance", Value = 2)]
        SameAlliance = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("JointAttackEnded")]
        [global::ProtoBuf.ProtoEnum(Name = @"JointAttackEnded", Value = 3)]
        JointAttackEnded = 3,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("RemovedFromJointAttack")]
        [global::ProtoBuf.ProtoEnum(Name = @"RemovedFromJointAttack", Value = 4)]
        RemovedFromJointAttack = 4,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("JointAttackCancelled")]
        [global::ProtoBuf.ProtoEnum(Name = @"JointAttackCancelled", Value = 5)]
        JointAttackCancelled = 5,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("TroopsRecalledByParticipant")]
        [global::ProtoBuf.ProtoEnum(Name = @"TroopsRecalledByParticipant", Value = 6)]
        TroopsRecalledByParticipant = 6,
        
        /// <summary>
        /// Each cause whose name mentions a shield (7, 8, 11, 12 and 20) is its own member, and
        /// nothing in the enum groups them. Code that reacts to all of them has to list each value.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("CantAttackCityWithShield")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantAttackCityWithShield", Value = 7)]
        CantAttackCityWithShield = 7,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("CantFightWithActiveShield")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantFightWithActiveShield", Value = 8)]
        CantFightWithActiveShield = 8,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ReinforcementReceiverIsInDifferentAlliance")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReinforcementReceiverIsInDifferentAlliance", Value = 9)]
        ReinforcementReceiverIsInDifferentAlliance = 9,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("NoMoreFreeReinforcementSlots")]
        [global::ProtoBuf.ProtoEnum(Name = @"NoMoreFreeReinforcementSlots", Value = 10)]
        NoMoreFreeReinforcementSlots = 10,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("CantParticipateInJointAttackWithActiveShield")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantParticipateInJointAttackWithActiveShield", Value = 11)]
        CantParticipateInJointAttackWithActiveShield = 11,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("CantSendReinforcementToAllianceHallWithActiveShield")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantSendReinforcementToAllianceHallWithActiveShield", Value = 12)]
        CantSendReinforcementToAllianceHallWithActiveShield = 12,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("TargetCellIsEmpty")]
        [global::ProtoBuf.ProtoEnum(Name = @"TargetCellIsEmpty", Value = 13)]
        TargetCellIsEmpty = 13,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ResourceDepositIsAlreadyOccupiedByAlly")]
        [global::ProtoBuf.ProtoEnum(Name = @"ResourceDepositIsAlreadyOccupiedByAlly", Value = 14)]
        ResourceDepositIsAlreadyOccupiedByAlly = 14,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("TargetUserWasntAbleToReceiveResources")]
        [global::ProtoBuf.ProtoEnum(Name = @"TargetUserWasntAbleToReceiveResources", Value = 15)]
        TargetUserWasntAbleToReceiveResources = 15,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("CantAttackAlliedCity")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantAttackAlliedCity", Value = 16)]
        CantAttackAlliedCity = 16,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("CantInteractWithAllianceHallWhileNotInAlliance")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantInteractWithAllianceHallWhileNotInAlliance", Value = 17)]
        CantInteractWithAllianceHallWhileNotInAlliance = 17,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("CantAttackAlliedAllianceHall")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantAttackAlliedAllianceHall", Value = 18)]
        CantAttackAlliedAllianceHall = 18,
        
        /// <summary>
        /// The value 20 follows 18, and no member holds 19. Casting 19 to PurposeMismatchCause
        /// gives a value that Enum.IsDefined rejects and that no switch case matches.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("CantAttackAllianceHallWithShield")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantAttackAllianceHallWithShield", Value = 20)]
        CantAttackAllianceHallWithShield = 20,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("CantAttackOthersNPC")]
        [global::ProtoBuf.ProtoEnum(Name = @"CantAttackOthersNPC", Value = 21)]
        CantAttackOthersNPC = 21,
    }

    /// <summary>
    /// The triggers run 1 to 3. The default, 0, names no trigger.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "QuestTrigger")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "QuestTrigger")]
    public enum QuestTrigger
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("BuildTrigger")]
        [global::ProtoBuf.ProtoEnum(Name = @"BuildTrigger", Value = 1)]
        BuildTrigger = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("TrainTrigger")]
        [global::ProtoBuf.ProtoEnum(Name = @"TrainTrigger", Value = 2)]
        TrainTrigger = 2,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ResearchTrigger")]
        [global::ProtoBuf.ProtoEnum(Name = @"ResearchTrigger", Value = 3)]
        ResearchTrigger = 3,
    }

    /// <summary>
    /// The three actions take 1 to 3. Their XML and protobuf names are copied exactly from each
    /// member, so readers of XML must match the string "ReinforcemntDeparted" with the member's own
    /// spelling.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "ReinforcementUpdateActionKind")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "ReinforcementUpdateActionKind")]
    public enum ReinforcementUpdateActionKind
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ReinforcementArrived")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReinforcementArrived", Value = 1)]
        ReinforcementArrived = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("ReinforcementUpdated")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReinforcementUpdated", Value = 2)]
        ReinforcementUpdated = 2,
        
        /// <summary>
        /// Renaming this member in C# alone would not change its XML text, which the XmlEnum string
        /// fixes, and would not change its number, 3.
        /// </summary>
        [global::System.Xml.Serialization.XmlEnumAttribute("ReinforcemntDeparted")]
        [global::ProtoBuf.ProtoEnum(Name = @"ReinforcemntDeparted", Value = 3)]
        ReinforcemntDeparted = 3,
    }

    /// <summary>
    /// Report kinds are 1 and 2 with no zero member, so an unset ReportInfoKind holds 0 and matches
    /// neither. A new kind would take 3.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "ReportInfoKind")]
    [global::ProtoBuf.ProtoContractAttribute(Name = "ReportInfoKind")]
    public enum ReportInfoKind
    {
        
        [global::System.Xml.Serialization.XmlEnumAttribute("UserReportInfoKind")]
        [global::ProtoBuf.ProtoEnum(Name = @"UserReportInfoKind", Value = 1)]
        UserReportInfoKind = 1,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("AllianceHallReportInfoKind")]
        [global::ProtoBuf.ProtoEnum(Name = @"AllianceHallReportInfoKind", Value = 2)]
        AllianceHallReportInfoKind = 2,
    }
}
