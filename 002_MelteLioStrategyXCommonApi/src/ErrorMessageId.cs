/*
 * Defines the numbered failure codes that the program exchanges, in both protobuf and XML form.
 * Each member has three forms that must agree: the C# constant, the XmlEnum string that
 * XmlSerializer writes and reads, and the ProtoEnum number that protobuf-net puts on the wire. The
 * ProtoContract and XmlType attributes give the type the same name, ErrorMessageId, in both
 * formats. Declaration order carries no meaning, because XML matches members by text and protobuf
 * matches them by number. Reordering members changes neither encoding, but editing a string or a
 * number changes the encoded data.
 */
namespace MelteLio.StrategyX.Common.Api
{
    using ProtoBuf;
    using System.Xml.Serialization;
    
    /// <summary>
    /// This enumeration defines values of error codes.
    /// </summary>
    [ProtoContract(Name="ErrorMessageId")]
    [XmlType(TypeName="ErrorMessageId")]
    public enum ErrorMessageId
    {
        
        /// <summary>
        /// Empty is the only member with value 0, so it is default(ErrorMessageId). Any field,
        /// array element or new object property of this type holds Empty until code assigns another
        /// member. A zeroed value therefore cannot be told apart from an explicit Empty.
        /// </summary>
        [XmlEnum("Empty")]
        [ProtoEnum(Name="Empty", Value=0)]
        Empty = 0,
        
        /// <summary>
        /// Every member repeats its name three times and its number twice. For InvalidCellId the
        /// XML text is "InvalidCellId", the protobuf number is 1 and the C# value is 1. XML ignores
        /// the number and protobuf ignores the name, so a new member needs all of these kept in
        /// step. Otherwise the two formats would decode the same code differently.
        /// </summary>
        [XmlEnum("InvalidCellId")]
        [ProtoEnum(Name="InvalidCellId", Value=1)]
        InvalidCellId = 1,
        
        [XmlEnum("CannotBuildHere")]
        [ProtoEnum(Name="CannotBuildHere", Value=2)]
        CannotBuildHere = 2,
        
        [XmlEnum("RequirementsAreNotSatisfied")]
        [ProtoEnum(Name="RequirementsAreNotSatisfied", Value=3)]
        RequirementsAreNotSatisfied = 3,
        
        [XmlEnum("DestroyForbidden")]
        [ProtoEnum(Name="DestroyForbidden", Value=4)]
        DestroyForbidden = 4,
        
        [XmlEnum("CannotFinishBuilding")]
        [ProtoEnum(Name="CannotFinishBuilding", Value=5)]
        CannotFinishBuilding = 5,
        
        [XmlEnum("InvalidArmySize")]
        [ProtoEnum(Name="InvalidArmySize", Value=6)]
        InvalidArmySize = 6,
        
        [XmlEnum("IncorrectUserId")]
        [ProtoEnum(Name="IncorrectUserId", Value=7)]
        IncorrectUserId = 7,
        
        [XmlEnum("InvalidKingdomCell")]
        [ProtoEnum(Name="InvalidKingdomCell", Value=8)]
        InvalidKingdomCell = 8,
        
        [XmlEnum("InvalidKingdomId")]
        [ProtoEnum(Name="InvalidKingdomId", Value=9)]
        InvalidKingdomId = 9,
        
        [XmlEnum("InvalidMarchId")]
        [ProtoEnum(Name="InvalidMarchId", Value=10)]
        InvalidMarchId = 10,
        
        [XmlEnum("InvalidMarchState")]
        [ProtoEnum(Name="InvalidMarchState", Value=11)]
        InvalidMarchState = 11,
        
        [XmlEnum("MaxLevelReached")]
        [ProtoEnum(Name="MaxLevelReached", Value=12)]
        MaxLevelReached = 12,
        
        [XmlEnum("InvalidQuestId")]
        [ProtoEnum(Name="InvalidQuestId", Value=13)]
        InvalidQuestId = 13,
        
        [XmlEnum("InvalidQuestState")]
        [ProtoEnum(Name="InvalidQuestState", Value=14)]
        InvalidQuestState = 14,
        
        [XmlEnum("NotEnoughGold")]
        [ProtoEnum(Name="NotEnoughGold", Value=15)]
        NotEnoughGold = 15,
        
        /// <summary>
        /// Numbering jumps from 15 to 17, and no member in this enum has the value 16. A cast such
        /// as (ErrorMessageId)16 still compiles and runs, because C# enums accept any value of the
        /// underlying int. ToString on it returns "16" and Enum.IsDefined returns false.
        /// XmlSerializer cannot write it, because it has no XmlEnum name to emit.
        /// </summary>
        [XmlEnum("InvalidMarchRequest")]
        [ProtoEnum(Name="InvalidMarchRequest", Value=17)]
        InvalidMarchRequest = 17,
        
        /// <summary>
        /// Value 18 has no member either, so CannotTeleportCity follows InvalidMarchRequest with a
        /// gap of two. Code that loops over numbers from 0 up to the highest code meets such
        /// unnamed values. Enum.GetValues never returns them.
        /// </summary>
        [XmlEnum("CannotTeleportCity")]
        [ProtoEnum(Name="CannotTeleportCity", Value=19)]
        CannotTeleportCity = 19,
        
        [XmlEnum("CannotExceedHeroEnergyCap")]
        [ProtoEnum(Name="CannotExceedHeroEnergyCap", Value=20)]
        CannotExceedHeroEnergyCap = 20,
        
        [XmlEnum("NotEnoughHeroEnergy")]
        [ProtoEnum(Name="NotEnoughHeroEnergy", Value=21)]
        NotEnoughHeroEnergy = 21,
        
        [XmlEnum("MarchArmyCapacityReached")]
        [ProtoEnum(Name="MarchArmyCapacityReached", Value=22)]
        MarchArmyCapacityReached = 22,
        
        [XmlEnum("MarchPrerequisitesNotSatisfied")]
        [ProtoEnum(Name="MarchPrerequisitesNotSatisfied", Value=23)]
        MarchPrerequisitesNotSatisfied = 23,
        
        [XmlEnum("InvalidItemId")]
        [ProtoEnum(Name="InvalidItemId", Value=24)]
        InvalidItemId = 24,
        
        [XmlEnum("NotEnoughMaterials")]
        [ProtoEnum(Name="NotEnoughMaterials", Value=25)]
        NotEnoughMaterials = 25,
        
        [XmlEnum("ItemOnTopLevel")]
        [ProtoEnum(Name="ItemOnTopLevel", Value=26)]
        ItemOnTopLevel = 26,
        
        [XmlEnum("FuseQueueIsNotEmpty")]
        [ProtoEnum(Name="FuseQueueIsNotEmpty", Value=27)]
        FuseQueueIsNotEmpty = 27,
        
        [XmlEnum("ChestIsNotReady")]
        [ProtoEnum(Name="ChestIsNotReady", Value=28)]
        ChestIsNotReady = 28,
        
        [XmlEnum("UnfinishedDailyQuestsArePresent")]
        [ProtoEnum(Name="UnfinishedDailyQuestsArePresent", Value=29)]
        UnfinishedDailyQuestsArePresent = 29,
        
        [XmlEnum("CraftRecipeNotFullfilled")]
        [ProtoEnum(Name="CraftRecipeNotFullfilled", Value=30)]
        CraftRecipeNotFullfilled = 30,
        
        [XmlEnum("CraftQueueIsNotEmpty")]
        [ProtoEnum(Name="CraftQueueIsNotEmpty", Value=31)]
        CraftQueueIsNotEmpty = 31,
        
        [XmlEnum("HeroLevelTooLow")]
        [ProtoEnum(Name="HeroLevelTooLow", Value=32)]
        HeroLevelTooLow = 32,
        
        [XmlEnum("NotEnoughSilver")]
        [ProtoEnum(Name="NotEnoughSilver", Value=33)]
        NotEnoughSilver = 33,
        
        [XmlEnum("InvalidItemStatus")]
        [ProtoEnum(Name="InvalidItemStatus", Value=34)]
        InvalidItemStatus = 34,
        
        [XmlEnum("NoFreeGemSlots")]
        [ProtoEnum(Name="NoFreeGemSlots", Value=35)]
        NoFreeGemSlots = 35,
        
        [XmlEnum("NotEnoughGems")]
        [ProtoEnum(Name="NotEnoughGems", Value=36)]
        NotEnoughGems = 36,
        
        /// <summary>
        /// Declaration order and numeric order differ from here onward. After NotEnoughGems (36)
        /// come GemSlotNotEmpty (46) and InvalidGemSlot (47), and only then GemFuseRarityTooHigh
        /// (44) and InvalidReportId (37). Enum.GetValues returns members sorted by value, not by
        /// their order in the source. A list built from it therefore places this member after
        /// InvalidLoginToken (45), not next to NotEnoughGems.
        /// </summary>
        [XmlEnum("GemSlotNotEmpty")]
        [ProtoEnum(Name="GemSlotNotEmpty", Value=46)]
        GemSlotNotEmpty = 46,
        
        [XmlEnum("InvalidGemSlot")]
        [ProtoEnum(Name="InvalidGemSlot", Value=47)]
        InvalidGemSlot = 47,
        
        /// <summary>
        /// GemFuseRarityTooHigh is numbered 44, lower than the two gem codes declared just above
        /// it. Comparing codes with &lt; or &gt; follows these numbers, not their position in the
        /// source. For example, GemFuseRarityTooHigh &lt; GemSlotNotEmpty is true (44 &lt; 46).
        /// </summary>
        [XmlEnum("GemFuseRarityTooHigh")]
        [ProtoEnum(Name="GemFuseRarityTooHigh", Value=44)]
        GemFuseRarityTooHigh = 44,
        
        /// <summary>
        /// The sequence resumes at 37 and runs through 43 without a gap. Together with the gem
        /// codes above, values 37 to 47 are all claimed except 46 and 47 coming earlier in the
        /// text. The number 48 is held by no member at all.
        /// </summary>
        [XmlEnum("InvalidReportId")]
        [ProtoEnum(Name="InvalidReportId", Value=37)]
        InvalidReportId = 37,
        
        [XmlEnum("ReportAlreadyRead")]
        [ProtoEnum(Name="ReportAlreadyRead", Value=38)]
        ReportAlreadyRead = 38,
        
        [XmlEnum("CannotApplyItem")]
        [ProtoEnum(Name="CannotApplyItem", Value=39)]
        CannotApplyItem = 39,
        
        [XmlEnum("ItemNotFound")]
        [ProtoEnum(Name="ItemNotFound", Value=40)]
        ItemNotFound = 40,
        
        [XmlEnum("CantCraftEquippedItem")]
        [ProtoEnum(Name="CantCraftEquippedItem", Value=41)]
        CantCraftEquippedItem = 41,
        
        [XmlEnum("NotSupportedMethod")]
        [ProtoEnum(Name="NotSupportedMethod", Value=42)]
        NotSupportedMethod = 42,
        
        [XmlEnum("InvalidTimer")]
        [ProtoEnum(Name="InvalidTimer", Value=43)]
        InvalidTimer = 43,
        
        /// <summary>
        /// InvalidLoginToken takes 45, which sits between GemFuseRarityTooHigh (44) and
        /// GemSlotNotEmpty (46) in numeric order. Because each ProtoEnum Value must be unique for a
        /// clean round trip, a reused number would decode as only one of the names sharing it.
        /// Before a member is added, check its number against the whole enum, not just the
        /// neighbours in the text.
        /// </summary>
        [XmlEnum("InvalidLoginToken")]
        [ProtoEnum(Name="InvalidLoginToken", Value=45)]
        InvalidLoginToken = 45,
        
        /// <summary>
        /// InternalServerError is 50. InvalidShopItemId, declared near the end, takes 49, so
        /// numeric order runs 47, 49, 50 with 48 unnamed. From 50 the values climb by one through
        /// 62.
        /// </summary>
        [XmlEnum("InternalServerError")]
        [ProtoEnum(Name="InternalServerError", Value=50)]
        InternalServerError = 50,
        
        [XmlEnum("TrainQueueSizeExceeded")]
        [ProtoEnum(Name="TrainQueueSizeExceeded", Value=51)]
        TrainQueueSizeExceeded = 51,
        
        [XmlEnum("NotEnoughItems")]
        [ProtoEnum(Name="NotEnoughItems", Value=52)]
        NotEnoughItems = 52,
        
        [XmlEnum("AllianceWithSameNameAlreadyExists")]
        [ProtoEnum(Name="AllianceWithSameNameAlreadyExists", Value=53)]
        AllianceWithSameNameAlreadyExists = 53,
        
        [XmlEnum("CannotCreateAlliance")]
        [ProtoEnum(Name="CannotCreateAlliance", Value=54)]
        CannotCreateAlliance = 54,
        
        [XmlEnum("AlreadyInAlliance")]
        [ProtoEnum(Name="AlreadyInAlliance", Value=55)]
        AlreadyInAlliance = 55,
        
        [XmlEnum("IncorrectAllianceSubmissionType")]
        [ProtoEnum(Name="IncorrectAllianceSubmissionType", Value=56)]
        IncorrectAllianceSubmissionType = 56,
        
        [XmlEnum("SubmissionRequestAlreadySent")]
        [ProtoEnum(Name="SubmissionRequestAlreadySent", Value=57)]
        SubmissionRequestAlreadySent = 57,
        
        [XmlEnum("InvalidAllianceId")]
        [ProtoEnum(Name="InvalidAllianceId", Value=58)]
        InvalidAllianceId = 58,
        
        [XmlEnum("AlreadyAMemberOfAlliance")]
        [ProtoEnum(Name="AlreadyAMemberOfAlliance", Value=59)]
        AlreadyAMemberOfAlliance = 59,
        
        [XmlEnum("IsNotMemberOfAlliance")]
        [ProtoEnum(Name="IsNotMemberOfAlliance", Value=60)]
        IsNotMemberOfAlliance = 60,
        
        [XmlEnum("UnknownUser")]
        [ProtoEnum(Name="UnknownUser", Value=61)]
        UnknownUser = 61,
        
        [XmlEnum("UserAlreadyRegistered")]
        [ProtoEnum(Name="UserAlreadyRegistered", Value=62)]
        UserAlreadyRegistered = 62,
        
        /// <summary>
        /// CantQuitAlliance is 64, directly after UserAlreadyRegistered at 62 in the text. The
        /// number 63 belongs to UserIsOffline, declared much further down. Sorted by value, those
        /// three members read 62, 63, 64.
        /// </summary>
        [XmlEnum("CantQuitAlliance")]
        [ProtoEnum(Name="CantQuitAlliance", Value=64)]
        CantQuitAlliance = 64,
        
        [XmlEnum("RequestedAndActualAdmissionTypesAreEqual")]
        [ProtoEnum(Name="RequestedAndActualAdmissionTypesAreEqual", Value=65)]
        RequestedAndActualAdmissionTypesAreEqual = 65,
        
        [XmlEnum("AllianceFull")]
        [ProtoEnum(Name="AllianceFull", Value=66)]
        AllianceFull = 66,
        
        [XmlEnum("OperationNotAllowed")]
        [ProtoEnum(Name="OperationNotAllowed", Value=67)]
        OperationNotAllowed = 67,
        
        [XmlEnum("CannotJoinAlliance")]
        [ProtoEnum(Name="CannotJoinAlliance", Value=68)]
        CannotJoinAlliance = 68,
        
        [XmlEnum("InvalidRequestId")]
        [ProtoEnum(Name="InvalidRequestId", Value=69)]
        InvalidRequestId = 69,
        
        [XmlEnum("CannotAcceptUserRequest")]
        [ProtoEnum(Name="CannotAcceptUserRequest", Value=70)]
        CannotAcceptUserRequest = 70,
        
        [XmlEnum("InvalidAllianceWallMessageId")]
        [ProtoEnum(Name="InvalidAllianceWallMessageId", Value=71)]
        InvalidAllianceWallMessageId = 71,
        
        [XmlEnum("DuplicateRpcCall")]
        [ProtoEnum(Name="DuplicateRpcCall", Value=72)]
        DuplicateRpcCall = 72,
        
        [XmlEnum("CannotInviteUser")]
        [ProtoEnum(Name="CannotInviteUser", Value=73)]
        CannotInviteUser = 73,
        
        [XmlEnum("InvalidInvitationId")]
        [ProtoEnum(Name="InvalidInvitationId", Value=74)]
        InvalidInvitationId = 74,
        
        [XmlEnum("DuplicateMessage")]
        [ProtoEnum(Name="DuplicateMessage", Value=75)]
        DuplicateMessage = 75,
        
        [XmlEnum("InvalidRequest")]
        [ProtoEnum(Name="InvalidRequest", Value=76)]
        InvalidRequest = 76,
        
        [XmlEnum("InvitationNotFound")]
        [ProtoEnum(Name="InvitationNotFound", Value=77)]
        InvitationNotFound = 77,
        
        [XmlEnum("OperationTimedOut")]
        [ProtoEnum(Name="OperationTimedOut", Value=78)]
        OperationTimedOut = 78,
        
        [XmlEnum("InvalidInviteId")]
        [ProtoEnum(Name="InvalidInviteId", Value=79)]
        InvalidInviteId = 79,
        
        [XmlEnum("AllianceWithSameTagAlreadyExists")]
        [ProtoEnum(Name="AllianceWithSameTagAlreadyExists", Value=80)]
        AllianceWithSameTagAlreadyExists = 80,
        
        [XmlEnum("ProductAlreadyConsumed")]
        [ProtoEnum(Name="ProductAlreadyConsumed", Value=81)]
        ProductAlreadyConsumed = 81,
        
        [XmlEnum("InvalidProductId")]
        [ProtoEnum(Name="InvalidProductId", Value=82)]
        InvalidProductId = 82,
        
        [XmlEnum("CannotDismantleEquippedItem")]
        [ProtoEnum(Name="CannotDismantleEquippedItem", Value=83)]
        CannotDismantleEquippedItem = 83,
        
        [XmlEnum("ReinforcementIsTooHuge")]
        [ProtoEnum(Name="ReinforcementIsTooHuge", Value=84)]
        ReinforcementIsTooHuge = 84,
        
        [XmlEnum("InvalidReinforcementId")]
        [ProtoEnum(Name="InvalidReinforcementId", Value=85)]
        InvalidReinforcementId = 85,
        
        [XmlEnum("HelpAlreadyRequested")]
        [ProtoEnum(Name="HelpAlreadyRequested", Value=86)]
        HelpAlreadyRequested = 86,
        
        [XmlEnum("AlreadyHelped")]
        [ProtoEnum(Name="AlreadyHelped", Value=87)]
        AlreadyHelped = 87,
        
        [XmlEnum("CantHelpSelf")]
        [ProtoEnum(Name="CantHelpSelf", Value=88)]
        CantHelpSelf = 88,
        
        [XmlEnum("MaxHelpReached")]
        [ProtoEnum(Name="MaxHelpReached", Value=89)]
        MaxHelpReached = 89,
        
        [XmlEnum("CantRequestHelp")]
        [ProtoEnum(Name="CantRequestHelp", Value=90)]
        CantRequestHelp = 90,
        
        [XmlEnum("InvalidHelpRequestId")]
        [ProtoEnum(Name="InvalidHelpRequestId", Value=91)]
        InvalidHelpRequestId = 91,
        
        [XmlEnum("InvalidToken")]
        [ProtoEnum(Name="InvalidToken", Value=92)]
        InvalidToken = 92,
        
        /// <summary>
        /// ChiefCantQuitAlliance is 95 and follows InvalidToken at 92. Numbers 93 and 94 belong to
        /// UnsupportedApiVersion and UnsupportedClientVersion, which are declared later. Code that
        /// reads the members in value order sees them between InvalidToken and this member.
        /// </summary>
        [XmlEnum("ChiefCantQuitAlliance")]
        [ProtoEnum(Name="ChiefCantQuitAlliance", Value=95)]
        ChiefCantQuitAlliance = 95,
        
        [XmlEnum("LastMemberCantQuitAlliance")]
        [ProtoEnum(Name="LastMemberCantQuitAlliance", Value=96)]
        LastMemberCantQuitAlliance = 96,
        
        [XmlEnum("CantBoostMarch")]
        [ProtoEnum(Name="CantBoostMarch", Value=97)]
        CantBoostMarch = 97,
        
        [XmlEnum("CannotCancel")]
        [ProtoEnum(Name="CannotCancel", Value=98)]
        CannotCancel = 98,
        
        [XmlEnum("JointAttackAlreadyExists")]
        [ProtoEnum(Name="JointAttackAlreadyExists", Value=99)]
        JointAttackAlreadyExists = 99,
        
        [XmlEnum("InvalidJointAttackId")]
        [ProtoEnum(Name="InvalidJointAttackId", Value=100)]
        InvalidJointAttackId = 100,
        
        [XmlEnum("JointAttackHasAlreadyStarted")]
        [ProtoEnum(Name="JointAttackHasAlreadyStarted", Value=101)]
        JointAttackHasAlreadyStarted = 101,
        
        [XmlEnum("JointAttackFull")]
        [ProtoEnum(Name="JointAttackFull", Value=102)]
        JointAttackFull = 102,
        
        [XmlEnum("JointAttackParticipantAlreadySent")]
        [ProtoEnum(Name="JointAttackParticipantAlreadySent", Value=103)]
        JointAttackParticipantAlreadySent = 103,
        
        [XmlEnum("UserIsBlocked")]
        [ProtoEnum(Name="UserIsBlocked", Value=104)]
        UserIsBlocked = 104,
        
        /// <summary>
        /// The member name, the XmlEnum text and the ProtoEnum name all use the spelling
        /// CheifIsTheOnlyMemberLeft. XmlSerializer writes and accepts exactly that text, so any
        /// change to the XmlEnum string changes the XML form of code 105. The protobuf form is only
        /// the number, so the protobuf encoding would stay the same.
        /// </summary>
        [XmlEnum("CheifIsTheOnlyMemberLeft")]
        [ProtoEnum(Name="CheifIsTheOnlyMemberLeft", Value=105)]
        CheifIsTheOnlyMemberLeft = 105,
        
        [XmlEnum("CantAttackAllianceMate")]
        [ProtoEnum(Name="CantAttackAllianceMate", Value=106)]
        CantAttackAllianceMate = 106,
        
        [XmlEnum("NoCardDeleteBuilding")]
        [ProtoEnum(Name="NoCardDeleteBuilding", Value=107)]
        NoCardDeleteBuilding = 107,
        
        [XmlEnum("BuildQueueIsNotEmpty")]
        [ProtoEnum(Name="BuildQueueIsNotEmpty", Value=108)]
        BuildQueueIsNotEmpty = 108,
        
        [XmlEnum("InvalidSkinId")]
        [ProtoEnum(Name="InvalidSkinId", Value=109)]
        InvalidSkinId = 109,
        
        [XmlEnum("InvalidAvatarId")]
        [ProtoEnum(Name="InvalidAvatarId", Value=110)]
        InvalidAvatarId = 110,
        
        [XmlEnum("JointAttackImmediateStartPrerequisitesNotSatisfied")]
        [ProtoEnum(Name="JointAttackImmediateStartPrerequisitesNotSatisfied", Value=111)]
        JointAttackImmediateStartPrerequisitesNotSatisfied = 111,
        
        [XmlEnum("BeastsMarchArmyCapacityReached")]
        [ProtoEnum(Name="BeastsMarchArmyCapacityReached", Value=112)]
        BeastsMarchArmyCapacityReached = 112,
        
        [XmlEnum("CantBoostTimer")]
        [ProtoEnum(Name="CantBoostTimer", Value=113)]
        CantBoostTimer = 113,
        
        [XmlEnum("NameShouldBeUnique")]
        [ProtoEnum(Name="NameShouldBeUnique", Value=114)]
        NameShouldBeUnique = 114,
        
        [XmlEnum("NoSocialLink")]
        [ProtoEnum(Name="NoSocialLink", Value=115)]
        NoSocialLink = 115,
        
        [XmlEnum("CantAttackShieldedCity")]
        [ProtoEnum(Name="CantAttackShieldedCity", Value=116)]
        CantAttackShieldedCity = 116,
        
        [XmlEnum("LandmarksLimitReached")]
        [ProtoEnum(Name="LandmarksLimitReached", Value=117)]
        LandmarksLimitReached = 117,
        
        [XmlEnum("LandmarkAlreadyExists")]
        [ProtoEnum(Name="LandmarkAlreadyExists", Value=118)]
        LandmarkAlreadyExists = 118,
        
        [XmlEnum("CannotParticipateInOwnJointAttack")]
        [ProtoEnum(Name="CannotParticipateInOwnJointAttack", Value=119)]
        CannotParticipateInOwnJointAttack = 119,
        
        /// <summary>
        /// CannotSendBeastInJointAttack is 122 and directly follows 119. Values 120 and 121 belong
        /// to UserIsBanned and ServerMaintenance, declared further down. This is why the text jumps
        /// from 119 to 122.
        /// </summary>
        [XmlEnum("CannotSendBeastInJointAttack")]
        [ProtoEnum(Name="CannotSendBeastInJointAttack", Value=122)]
        CannotSendBeastInJointAttack = 122,
        
        [XmlEnum("CannotSendBeastInReinforcement")]
        [ProtoEnum(Name="CannotSendBeastInReinforcement", Value=123)]
        CannotSendBeastInReinforcement = 123,
        
        /// <summary>
        /// UserIsOffline carries 63 although it sits among members numbered above 100. Its position
        /// in the text has no effect on either encoding. In Enum.GetValues output it appears
        /// between UserAlreadyRegistered (62) and CantQuitAlliance (64).
        /// </summary>
        [XmlEnum("UserIsOffline")]
        [ProtoEnum(Name="UserIsOffline", Value=63)]
        UserIsOffline = 63,
        
        [XmlEnum("UserIsBanned")]
        [ProtoEnum(Name="UserIsBanned", Value=120)]
        UserIsBanned = 120,
        
        /// <summary>
        /// UnsupportedApiVersion and UnsupportedClientVersion take 93 and 94, closing the gap
        /// between InvalidToken (92) and ChiefCantQuitAlliance (95). With them, every value from 50
        /// through 125 has exactly one member.
        /// </summary>
        [XmlEnum("UnsupportedApiVersion")]
        [ProtoEnum(Name="UnsupportedApiVersion", Value=93)]
        UnsupportedApiVersion = 93,
        
        [XmlEnum("UnsupportedClientVersion")]
        [ProtoEnum(Name="UnsupportedClientVersion", Value=94)]
        UnsupportedClientVersion = 94,
        
        /// <summary>
        /// ServerMaintenance fills 121, completing the run from 119 to 123 that the joint-attack
        /// and beast codes left open. UserIsBanned, declared just above it, holds 120.
        /// </summary>
        [XmlEnum("ServerMaintenance")]
        [ProtoEnum(Name="ServerMaintenance", Value=121)]
        ServerMaintenance = 121,
        
        /// <summary>
        /// ServerIsUnreachable (124) and NoInternetConnection (125) follow
        /// CannotSendBeastInReinforcement (123) in numeric order. Value 126 has no member, so
        /// numeric order continues at 127, which is declared after 128.
        /// </summary>
        [XmlEnum("ServerIsUnreachable")]
        [ProtoEnum(Name="ServerIsUnreachable", Value=124)]
        ServerIsUnreachable = 124,
        
        [XmlEnum("NoInternetConnection")]
        [ProtoEnum(Name="NoInternetConnection", Value=125)]
        NoInternetConnection = 125,
        
        /// <summary>
        /// InvalidShopItemId is 49, the only member between InvalidGemSlot (47) and
        /// InternalServerError (50). The text places it among codes above 120, so a search in
        /// declaration order finds it late. Its wire forms are "InvalidShopItemId" in XML and 49 in
        /// protobuf, as with every other member.
        /// </summary>
        [XmlEnum("InvalidShopItemId")]
        [ProtoEnum(Name="InvalidShopItemId", Value=49)]
        InvalidShopItemId = 49,
        
        /// <summary>
        /// OfferIsNotAvailable is 128 but is declared before CantAttackOtherPlayerNpc (127). A
        /// switch statement over this enum matches on values, so the order of case labels need not
        /// follow either sequence.
        /// </summary>
        [XmlEnum("OfferIsNotAvailable")]
        [ProtoEnum(Name="OfferIsNotAvailable", Value=128)]
        OfferIsNotAvailable = 128,
        
        [XmlEnum("CantAttackOtherPlayerNpc")]
        [ProtoEnum(Name="CantAttackOtherPlayerNpc", Value=127)]
        CantAttackOtherPlayerNpc = 127,
        
        [XmlEnum("UnsupportedLanguage")]
        [ProtoEnum(Name="UnsupportedLanguage", Value=129)]
        UnsupportedLanguage = 129,
        
        /// <summary>
        /// The XML text is the full member name, so this code appears in XML as
        /// "FreeShieldDurationIsLongerThanConstValue" while its protobuf form is just 130. From
        /// here the numbering climbs by one with no gaps up to the last member.
        /// </summary>
        [XmlEnum("FreeShieldDurationIsLongerThanConstValue")]
        [ProtoEnum(Name="FreeShieldDurationIsLongerThanConstValue", Value=130)]
        FreeShieldDurationIsLongerThanConstValue = 130,
        
        [XmlEnum("GachaChestNotYetClaimed")]
        [ProtoEnum(Name="GachaChestNotYetClaimed", Value=131)]
        GachaChestNotYetClaimed = 131,
        
        [XmlEnum("GachaChestNothingToClaim")]
        [ProtoEnum(Name="GachaChestNothingToClaim", Value=132)]
        GachaChestNothingToClaim = 132,
        
        [XmlEnum("BannedFromChat")]
        [ProtoEnum(Name="BannedFromChat", Value=133)]
        BannedFromChat = 133,
        
        [XmlEnum("NoBlamedUsers")]
        [ProtoEnum(Name="NoBlamedUsers", Value=134)]
        NoBlamedUsers = 134,
        
        [XmlEnum("CantBanModerator")]
        [ProtoEnum(Name="CantBanModerator", Value=135)]
        CantBanModerator = 135,
        
        [XmlEnum("CantBlameModerator")]
        [ProtoEnum(Name="CantBlameModerator", Value=136)]
        CantBlameModerator = 136,
        
        [XmlEnum("CantRecallAllyReinforcement")]
        [ProtoEnum(Name="CantRecallAllyReinforcement", Value=137)]
        CantRecallAllyReinforcement = 137,
        
        [XmlEnum("NotEnoughPrestigePoints")]
        [ProtoEnum(Name="NotEnoughPrestigePoints", Value=138)]
        NotEnoughPrestigePoints = 138,
        
        [XmlEnum("NotEnoughLoyaltyPoints")]
        [ProtoEnum(Name="NotEnoughLoyaltyPoints", Value=139)]
        NotEnoughLoyaltyPoints = 139,
        
        /// <summary>
        /// The name keeps the spelling "Alliancec" in all three places. XmlSerializer matches the
        /// XmlEnum text exactly, so XML holding any other spelling of this code does not map to
        /// 140. Protobuf is unaffected because it carries only the number.
        /// </summary>
        [XmlEnum("NotEnoughItemsInAlliancecShop")]
        [ProtoEnum(Name="NotEnoughItemsInAlliancecShop", Value=140)]
        NotEnoughItemsInAlliancecShop = 140,
        
        [XmlEnum("CannotAddItemsToAllianceShop")]
        [ProtoEnum(Name="CannotAddItemsToAllianceShop", Value=141)]
        CannotAddItemsToAllianceShop = 141,
        
        [XmlEnum("UserHasNoRightsToAddItemsToAllianceShop")]
        [ProtoEnum(Name="UserHasNoRightsToAddItemsToAllianceShop", Value=142)]
        UserHasNoRightsToAddItemsToAllianceShop = 142,
        
        [XmlEnum("CannotBuyItemsFromAllianceShop")]
        [ProtoEnum(Name="CannotBuyItemsFromAllianceShop", Value=143)]
        CannotBuyItemsFromAllianceShop = 143,
        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [XmlEnum("ResourceNotEnough")]
        [ProtoEnum(Name="ResourceNotEnough", Value=144)]
        ResourceNotEnough = 144,
        /// <summary>
        /// SocialLoginFailed holds 145, the highest value in the enum. The numbers without a member
        /// are 16, 18, 48 and 126, plus everything above 145. Since no member shares a value with
        /// another, each number that is present maps back to exactly one name in both formats.
        /// </summary>
        [XmlEnum("SocialLoginFailed")]
        [ProtoEnum(Name="SocialLoginFailed", Value=145)]
        SocialLoginFailed = 145,
    }
}
