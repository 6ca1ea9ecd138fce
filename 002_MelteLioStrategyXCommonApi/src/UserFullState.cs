/*
 * Gathers a user's whole state in one message: server time, kingdom and city, buildings, hero,
 * army, researches, timers, inventories, boosts, queues, marches, quests, alliance data, chests,
 * reports, offers, gacha and maintenance data. It only stores and exposes values, with each
 * property reading and writing its backing field. The ProtoMember and XmlElement attributes fix
 * the tag and element order that protobuf-net and XmlSerializer use, independent of declaration
 * order. Required members are written even at their default, while optional ones carrying
 * DefaultValue are left out when they equal it, so readers must treat an absent optional member as
 * that default.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, XmlType(TypeName="UserFullState"), ProtoContract(Name="UserFullState")]
    public class UserFullState : IExtensible
    {
        /// <summary>
        /// Apart from the lists, every reference-typed backing field starts null on a new instance.
        /// Nothing here fills them, so code that builds a UserFullState by hand has to assign each
        /// member it relies on.
        /// </summary>
        private long _ServerTime;
        private int _MyKingdom;
        private KingdomLocation _CityLocation;
        private string _CityName;
        private CityBuildings _Buildings;
        private HeroInfo _Hero;
        private HeroTalents _Talents;
        private UserInfoCropped _UserInfo;
        private UserArmyState _UserArmy;
        private UserResearches _Researches;
        /// <summary>
        /// The list fields start empty, so a decoded message without any timers, marches, incoming
        /// marches, submission requests or boosters yields an empty list rather than null.
        /// protobuf-net appends decoded entries to whatever list the instance already holds.
        /// </summary>
        private List<TimerInfo> _Timers = new List<TimerInfo>();
        private bool _HeroInCity;
        private InventoryItems _Inventory;
        private EquipmentItems _EquipmentInventory;
        private ExtendedBoostList _Boosts;
        private GemFuseQueue _GemFuseQueue;
        private CraftQueue _CraftQueue;
        private VipStatus _VipStatus;
        private long _LastFreeShieldActivation;
        private List<MarchInfo> _Marches = new List<MarchInfo>();
        private List<MarchId> _IncomingMarches = new List<MarchId>();
        private TutorialProgress _TutorialProgress;
        private QuestId _CurrentSuggestedQuest;
        private int _NumberOfCompletedQuests;
        private List<AllianceId> _SentSubmissionRequests = new List<AllianceId>();
        private MyAllianceHelpList _MyRegisteredHelps;
        private AllianceNumberTips _AllianceNumberTips;
        private List<ActiveBoosterCardData> _ActiveBoosters = new List<ActiveBoosterCardData>();
        private long _MaintenancePrizeUtcEnd;
        private LokiChestState _LokiChestState;
        private DailyChestState _DailyChestState;
        private ReportStats _ReportStats;
        private BankOffers _Offers;
        private LadderInfoCropped _ClosestEndingLadder;
        private KimgdomEventBoostList _KimgdomEventBoosts;
        private UserSubmissionNumberTips _SubmissionNumberTips;
        private bool _HaveSurvey;
        private GachaChestAvailableLootState _CurrentUnclaimedGachaLoot;
        /// <summary>
        /// The explicit 0L matches DefaultValue(0L) on the property, so the value of an unset field
        /// and the value that is left out on the wire agree.
        /// </summary>
        private long _LastFreeGachaActivationTicks = 0L;
        private int _CurrentGachaSpinNumber;
        private MaintenanceNotification _MaintenanceNotification;
        private ChatStatus _ChatStatus;
        private UserCustomPrizesList _CustomPrizes;
        private ulong _AlliancePrestigePoints = 0L;
        private long _LastMovedToDifferentKingdomUTCTicks;
        /// <summary>
        /// Holds protobuf fields read from the stream whose tags match no member here, so they are
        /// kept when the object is written back out. It is created only on demand through
        /// GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Tag 5 sits in the one-byte key range (tags 1 to 15): the key for this varint is 5
        /// &lt;&lt; 3 | 0 = 40. Being required, the value is written even when it is 0.
        /// </summary>
        [ProtoMember(5, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="ServerTime"), XmlElement(Order=5, ElementName="ServerTime")]
        public long ServerTime
        {
            get
            {
                return this._ServerTime;
            }
            set
            {
                this._ServerTime = value;
            }
        }

        /// <summary>
        /// Hex tags are plain integers: 0x2b is 43. Tags above 15 need a two-byte key; here 43
        /// &lt;&lt; 3 = 344, which varint-encodes to 0xD8 0x02.
        /// </summary>
        [ProtoMember(0x2b, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="MyKingdom"), XmlElement(Order=0x2b, ElementName="MyKingdom")]
        public int MyKingdom
        {
            get
            {
                return this._MyKingdom;
            }
            set
            {
                this._MyKingdom = value;
            }
        }

        /// <summary>
        /// In XML the elements appear in Order sequence, so CityLocation (1) is written first,
        /// followed by Buildings (3), Hero (4) and ServerTime (5), whatever the declaration order.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="CityLocation"), XmlElement(Order=1, ElementName="CityLocation")]
        public KingdomLocation CityLocation
        {
            get
            {
                return this._CityLocation;
            }
            set
            {
                this._CityLocation = value;
            }
        }

        [ProtoMember(0x2c, IsRequired=true, Name="CityName"), XmlElement(Order=0x2c, ElementName="CityName")]
        public string CityName
        {
            get
            {
                return this._CityName;
            }
            set
            {
                this._CityName = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="Buildings"), XmlElement(Order=3, ElementName="Buildings")]
        public CityBuildings Buildings
        {
            get
            {
                return this._Buildings;
            }
            set
            {
                this._Buildings = value;
            }
        }

        /// <summary>
        /// Optional with a null default, so a message may leave it out and Hero then stays null.
        /// Code reading it needs a null check, as it does for AllianceNumberTips,
        /// ClosestEndingLadder, CurrentUnclaimedGachaLoot, MaintenanceNotification, ChatStatus and
        /// CustomPrizes.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="Hero"), XmlElement(Order=4, ElementName="Hero"), DefaultValue(null)]
        public HeroInfo Hero
        {
            get
            {
                return this._Hero;
            }
            set
            {
                this._Hero = value;
            }
        }

        /// <summary>
        /// Tag 0x12 (18) and required, so it is always emitted. On the wire it falls between
        /// GemFuseQueue (17) and CraftQueue (19), even though it is declared well before them.
        /// </summary>
        [ProtoMember(0x12, IsRequired=true, Name="Talents"), XmlElement(Order=0x12, ElementName="Talents")]
        public HeroTalents Talents
        {
            get
            {
                return this._Talents;
            }
            set
            {
                this._Talents = value;
            }
        }

        [ProtoMember(0x1a, IsRequired=true, Name="UserInfo"), XmlElement(Order=0x1a, ElementName="UserInfo")]
        public UserInfoCropped UserInfo
        {
            get
            {
                return this._UserInfo;
            }
            set
            {
                this._UserInfo = value;
            }
        }

        [ProtoMember(6, IsRequired=true, Name="UserArmy"), XmlElement(Order=6, ElementName="UserArmy")]
        public UserArmyState UserArmy
        {
            get
            {
                return this._UserArmy;
            }
            set
            {
                this._UserArmy = value;
            }
        }

        [ProtoMember(7, IsRequired=true, Name="Researches"), XmlElement(Order=7, ElementName="Researches")]
        public UserResearches Researches
        {
            get
            {
                return this._Researches;
            }
            set
            {
                this._Researches = value;
            }
        }

        /// <summary>
        /// A repeated field without IsRequired: each TimerInfo is written as its own tag-9 entry,
        /// and an empty list writes no bytes, so an empty list and a never-filled one look alike on
        /// the wire.
        /// </summary>
        [ProtoMember(9, Name="Timers"), XmlElement(Order=9, ElementName="Timers")]
        public List<TimerInfo> Timers
        {
            get
            {
                return this._Timers;
            }
            set
            {
                this._Timers = value;
            }
        }

        /// <summary>
        /// An optional bool defaulting to false: only true is written, and a missing field reads
        /// back as false.
        /// </summary>
        [ProtoMember(10, IsRequired=false, Name="HeroInCity"), XmlElement(Order=10, ElementName="HeroInCity"), DefaultValue(false)]
        public bool HeroInCity
        {
            get
            {
                return this._HeroInCity;
            }
            set
            {
                this._HeroInCity = value;
            }
        }

        [ProtoMember(14, IsRequired=true, Name="Inventory"), XmlElement(Order=14, ElementName="Inventory")]
        public InventoryItems Inventory
        {
            get
            {
                return this._Inventory;
            }
            set
            {
                this._Inventory = value;
            }
        }

        /// <summary>
        /// Members are declared out of tag order (14, 21, 16, 17, 19 around here), so check every
        /// ProtoMember number in the class before adding one. A new member must take a tag that no
        /// other member uses, because a reused tag makes existing encoded data decode into the
        /// wrong member.
        /// </summary>
        [ProtoMember(0x15, IsRequired=true, Name="EquipmentInventory"), XmlElement(Order=0x15, ElementName="EquipmentInventory")]
        public EquipmentItems EquipmentInventory
        {
            get
            {
                return this._EquipmentInventory;
            }
            set
            {
                this._EquipmentInventory = value;
            }
        }

        [ProtoMember(0x10, IsRequired=true, Name="Boosts"), XmlElement(Order=0x10, ElementName="Boosts")]
        public ExtendedBoostList Boosts
        {
            get
            {
                return this._Boosts;
            }
            set
            {
                this._Boosts = value;
            }
        }

        [ProtoMember(0x11, IsRequired=true, Name="GemFuseQueue"), XmlElement(Order=0x11, ElementName="GemFuseQueue")]
        public GemFuseQueue GemFuseQueue
        {
            get
            {
                return this._GemFuseQueue;
            }
            set
            {
                this._GemFuseQueue = value;
            }
        }

        [ProtoMember(0x13, IsRequired=true, Name="CraftQueue"), XmlElement(Order=0x13, ElementName="CraftQueue")]
        public CraftQueue CraftQueue
        {
            get
            {
                return this._CraftQueue;
            }
            set
            {
                this._CraftQueue = value;
            }
        }

        [ProtoMember(0x16, IsRequired=true, Name="VipStatus"), XmlElement(Order=0x16, ElementName="VipStatus")]
        public VipStatus VipStatus
        {
            get
            {
                return this._VipStatus;
            }
            set
            {
                this._VipStatus = value;
            }
        }

        /// <summary>
        /// TwosComplement on a long writes the value as a raw varint. Positive values up to 2^63 −
        /// 1 take at most nine bytes, while any negative value takes ten.
        /// </summary>
        [ProtoMember(0x31, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="LastFreeShieldActivation"), XmlElement(Order=0x31, ElementName="LastFreeShieldActivation")]
        public long LastFreeShieldActivation
        {
            get
            {
                return this._LastFreeShieldActivation;
            }
            set
            {
                this._LastFreeShieldActivation = value;
            }
        }

        /// <summary>
        /// Marches holds full MarchInfo records, while IncomingMarches holds MarchId values only.
        /// </summary>
        [ProtoMember(0x17, Name="Marches"), XmlElement(Order=0x17, ElementName="Marches")]
        public List<MarchInfo> Marches
        {
            get
            {
                return this._Marches;
            }
            set
            {
                this._Marches = value;
            }
        }

        /// <summary>
        /// Tag 0x19 (25). Like the other lists it is a repeated field, so each MarchId appears as
        /// its own field entry and the order within the list is kept.
        /// </summary>
        [ProtoMember(0x19, Name="IncomingMarches"), XmlElement(Order=0x19, ElementName="IncomingMarches")]
        public List<MarchId> IncomingMarches
        {
            get
            {
                return this._IncomingMarches;
            }
            set
            {
                this._IncomingMarches = value;
            }
        }

        [ProtoMember(0x1b, IsRequired=true, Name="TutorialProgress"), XmlElement(Order=0x1b, ElementName="TutorialProgress")]
        public TutorialProgress TutorialProgress
        {
            get
            {
                return this._TutorialProgress;
            }
            set
            {
                this._TutorialProgress = value;
            }
        }

        [ProtoMember(0x1d, IsRequired=true, Name="CurrentSuggestedQuest"), XmlElement(Order=0x1d, ElementName="CurrentSuggestedQuest")]
        public QuestId CurrentSuggestedQuest
        {
            get
            {
                return this._CurrentSuggestedQuest;
            }
            set
            {
                this._CurrentSuggestedQuest = value;
            }
        }

        /// <summary>
        /// Decimal and hex tags are mixed in this class: the 30 here sits between 0x1d (29) and
        /// 0x1f (31).
        /// </summary>
        [ProtoMember(30, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="NumberOfCompletedQuests"), XmlElement(Order=30, ElementName="NumberOfCompletedQuests")]
        public int NumberOfCompletedQuests
        {
            get
            {
                return this._NumberOfCompletedQuests;
            }
            set
            {
                this._NumberOfCompletedQuests = value;
            }
        }

        /// <summary>
        /// The getter returns the live list, so adding or removing AllianceId entries through it
        /// changes this state directly rather than a copy.
        /// </summary>
        [ProtoMember(0x1f, Name="SentSubmissionRequests"), XmlElement(Order=0x1f, ElementName="SentSubmissionRequests")]
        public List<AllianceId> SentSubmissionRequests
        {
            get
            {
                return this._SentSubmissionRequests;
            }
            set
            {
                this._SentSubmissionRequests = value;
            }
        }

        [ProtoMember(0x21, IsRequired=true, Name="MyRegisteredHelps"), XmlElement(Order=0x21, ElementName="MyRegisteredHelps")]
        public MyAllianceHelpList MyRegisteredHelps
        {
            get
            {
                return this._MyRegisteredHelps;
            }
            set
            {
                this._MyRegisteredHelps = value;
            }
        }

        [ProtoMember(0x22, IsRequired=false, Name="AllianceNumberTips"), XmlElement(Order=0x22, ElementName="AllianceNumberTips"), DefaultValue(null)]
        public AllianceNumberTips AllianceNumberTips
        {
            get
            {
                return this._AllianceNumberTips;
            }
            set
            {
                this._AllianceNumberTips = value;
            }
        }

        [ProtoMember(0x23, Name="ActiveBoosters"), XmlElement(Order=0x23, ElementName="ActiveBoosters")]
        public List<ActiveBoosterCardData> ActiveBoosters
        {
            get
            {
                return this._ActiveBoosters;
            }
            set
            {
                this._ActiveBoosters = value;
            }
        }

        /// <summary>
        /// Required, so 0 is written like any other value, whereas MaintenanceNotification at tag
        /// 0x36 is optional and stays null when it is absent.
        /// </summary>
        [ProtoMember(0x30, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="MaintenancePrizeUtcEnd"), XmlElement(Order=0x30, ElementName="MaintenancePrizeUtcEnd")]
        public long MaintenancePrizeUtcEnd
        {
            get
            {
                return this._MaintenancePrizeUtcEnd;
            }
            set
            {
                this._MaintenancePrizeUtcEnd = value;
            }
        }

        /// <summary>
        /// Tag 40 in decimal is followed in sequence by 0x29 (41), 0x2a (42) for ReportStats, 0x2b
        /// (43) for MyKingdom and 0x2c (44) for CityName.
        /// </summary>
        [ProtoMember(40, IsRequired=true, Name="LokiChestState"), XmlElement(Order=40, ElementName="LokiChestState")]
        public LokiChestState LokiChestState
        {
            get
            {
                return this._LokiChestState;
            }
            set
            {
                this._LokiChestState = value;
            }
        }

        [ProtoMember(0x29, IsRequired=true, Name="DailyChestState"), XmlElement(Order=0x29, ElementName="DailyChestState")]
        public DailyChestState DailyChestState
        {
            get
            {
                return this._DailyChestState;
            }
            set
            {
                this._DailyChestState = value;
            }
        }

        [ProtoMember(0x2a, IsRequired=true, Name="ReportStats"), XmlElement(Order=0x2a, ElementName="ReportStats")]
        public ReportStats ReportStats
        {
            get
            {
                return this._ReportStats;
            }
            set
            {
                this._ReportStats = value;
            }
        }

        /// <summary>
        /// Offers (0x2d, 45) and SubmissionNumberTips (0x2f, 47) are required, while
        /// ClosestEndingLadder between them at 0x2e (46) is optional.
        /// </summary>
        [ProtoMember(0x2d, IsRequired=true, Name="Offers"), XmlElement(Order=0x2d, ElementName="Offers")]
        public BankOffers Offers
        {
            get
            {
                return this._Offers;
            }
            set
            {
                this._Offers = value;
            }
        }

        [ProtoMember(0x2e, IsRequired=false, Name="ClosestEndingLadder"), XmlElement(Order=0x2e, ElementName="ClosestEndingLadder"), DefaultValue(null)]
        public LadderInfoCropped ClosestEndingLadder
        {
            get
            {
                return this._ClosestEndingLadder;
            }
            set
            {
                this._ClosestEndingLadder = value;
            }
        }

        [ProtoMember(0x18, IsRequired=true, Name="KimgdomEventBoosts"), XmlElement(Order=0x18, ElementName="KimgdomEventBoosts")]
        public KimgdomEventBoostList KimgdomEventBoosts
        {
            get
            {
                return this._KimgdomEventBoosts;
            }
            set
            {
                this._KimgdomEventBoosts = value;
            }
        }

        [ProtoMember(0x2f, IsRequired=true, Name="SubmissionNumberTips"), XmlElement(Order=0x2f, ElementName="SubmissionNumberTips")]
        public UserSubmissionNumberTips SubmissionNumberTips
        {
            get
            {
                return this._SubmissionNumberTips;
            }
            set
            {
                this._SubmissionNumberTips = value;
            }
        }

        /// <summary>
        /// Tag 50 is written only when HaveSurvey is true; an absent field reads as false.
        /// </summary>
        [ProtoMember(50, IsRequired=false, Name="HaveSurvey"), XmlElement(Order=50, ElementName="HaveSurvey"), DefaultValue(false)]
        public bool HaveSurvey
        {
            get
            {
                return this._HaveSurvey;
            }
            set
            {
                this._HaveSurvey = value;
            }
        }

        /// <summary>
        /// Tags 0x33 to 0x3a (51 to 58) are all optional except LastMovedToDifferentKingdomUTCTicks
        /// at 0x3a, which is required and so always written, even as 0.
        /// </summary>
        [ProtoMember(0x33, IsRequired=false, Name="CurrentUnclaimedGachaLoot"), XmlElement(Order=0x33, ElementName="CurrentUnclaimedGachaLoot"), DefaultValue(null)]
        public GachaChestAvailableLootState CurrentUnclaimedGachaLoot
        {
            get
            {
                return this._CurrentUnclaimedGachaLoot;
            }
            set
            {
                this._CurrentUnclaimedGachaLoot = value;
            }
        }

        [ProtoMember(0x34, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="LastFreeGachaActivationTicks"), XmlElement(Order=0x34, ElementName="LastFreeGachaActivationTicks"), DefaultValue(0L)]
        public long LastFreeGachaActivationTicks
        {
            get
            {
                return this._LastFreeGachaActivationTicks;
            }
            set
            {
                this._LastFreeGachaActivationTicks = value;
            }
        }

        /// <summary>
        /// An optional int defaulting to 0: a spin number of 0 is never written, and an absent
        /// field reads back as 0.
        /// </summary>
        [ProtoMember(0x35, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="CurrentGachaSpinNumber"), XmlElement(Order=0x35, ElementName="CurrentGachaSpinNumber"), DefaultValue(0)]
        public int CurrentGachaSpinNumber
        {
            get
            {
                return this._CurrentGachaSpinNumber;
            }
            set
            {
                this._CurrentGachaSpinNumber = value;
            }
        }

        [ProtoMember(0x36, IsRequired=false, Name="MaintenanceNotification"), XmlElement(Order=0x36, ElementName="MaintenanceNotification"), DefaultValue(null)]
        public MaintenanceNotification MaintenanceNotification
        {
            get
            {
                return this._MaintenanceNotification;
            }
            set
            {
                this._MaintenanceNotification = value;
            }
        }

        [ProtoMember(0x37, IsRequired=false, Name="ChatStatus"), XmlElement(Order=0x37, ElementName="ChatStatus"), DefaultValue(null)]
        public ChatStatus ChatStatus
        {
            get
            {
                return this._ChatStatus;
            }
            set
            {
                this._ChatStatus = value;
            }
        }

        [ProtoMember(0x38, IsRequired=false, Name="CustomPrizes"), XmlElement(Order=0x38, ElementName="CustomPrizes"), DefaultValue(null)]
        public UserCustomPrizesList CustomPrizes
        {
            get
            {
                return this._CustomPrizes;
            }
            set
            {
                this._CustomPrizes = value;
            }
        }

        /// <summary>
        /// An unsigned 64-bit count written as a plain varint, so values up to 127 take one byte
        /// and the maximum, 2^64 − 1, takes ten.
        /// </summary>
        [ProtoMember(0x39, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="AlliancePrestigePoints"), XmlElement(Order=0x39, ElementName="AlliancePrestigePoints"), DefaultValue(0f)]
        public ulong AlliancePrestigePoints
        {
            get
            {
                return this._AlliancePrestigePoints;
            }
            set
            {
                this._AlliancePrestigePoints = value;
            }
        }

        /// <summary>
        /// Required, unlike LastFreeGachaActivationTicks, so a value of 0 is still written out.
        /// </summary>
        [ProtoMember(0x3a, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="LastMovedToDifferentKingdomUTCTicks"), XmlElement(Order=0x3a, ElementName="LastMovedToDifferentKingdomUTCTicks")]
        public long LastMovedToDifferentKingdomUTCTicks
        {
            get
            {
                return this._LastMovedToDifferentKingdomUTCTicks;
            }
            set
            {
                this._LastMovedToDifferentKingdomUTCTicks = value;
            }
        }

        /// <summary>
        /// Explicit implementation that protobuf-net reaches through IExtensible. It passes the
        /// backing field by ref, so the helper can create and store the extension object on first
        /// use when createIfMissing is true, or otherwise return the current one, which may be
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
