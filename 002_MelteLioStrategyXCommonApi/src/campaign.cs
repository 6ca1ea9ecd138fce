/*
 * Defines the serialized shape of campaign progress and of the campaign's static setup, for
 * protobuf-net and XmlSerializer alike. Progress nests downward: CampaignState holds a current
 * chapter and claimed chapters, each ChapterState holds a current act and claimed acts, and each
 * CampaignActState holds its active quest states with goal and point counters. Setup follows the
 * same nesting: a chapter descriptor lists a pool of act descriptors, and each act descriptor
 * lists a quest pool. Act and quest states embed their own descriptor objects, and every class
 * keeps an extension store for undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"CampaignState")]
  [XmlType(TypeName = "CampaignState")]
  public class CampaignState : IExtensible
  {
    /// <summary>
    /// Required, so tag 1 is written on every serialize. It is held apart from ClaimedChapters, and
    /// this class does not stop the same chapter from appearing in both.
    /// </summary>
    private ChapterState _CurrentChapter;
    /// <summary>
    /// Created empty so a state decoded without tag 2 still has a list. protobuf-net appends
    /// decoded entries to this existing list.
    /// </summary>
    private List<ChapterState> _ClaimedChapters = new List<ChapterState>();
    [ProtoMember(1, IsRequired = true, Name=@"CurrentChapter", DataFormat = DataFormat.Default)]
    [XmlElement("CurrentChapter", Order = 1)]
    public ChapterState CurrentChapter
    {
      get { return _CurrentChapter; }
      set { _CurrentChapter = value; }
    }
    [ProtoMember(2, Name=@"ClaimedChapters", DataFormat = DataFormat.Default)]
    [XmlElement("ClaimedChapters", Order = 2)]
    public List<ChapterState> ClaimedChapters
    {
      get { return _ClaimedChapters; }
      set { _ClaimedChapters = value; }
		}

		/// <summary>
		/// Holds incoming fields no member here declares. GetExtensionObject creates the store on
		/// first need when createIfMissing is true, so those fields are written back out on the
		/// next serialize.
		/// </summary>
		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ChapterState")]
  [XmlType(TypeName = "ChapterState")]
  public class ChapterState : IExtensible
  {
    private CampaignActState _CurrentAct;
    private CampaignItemStatus _Status;
    /// <summary>
    /// Declared after CurrentAct but given tag 1 and XML order 1, so in both formats the claimed
    /// acts are written before the current act.
    /// </summary>
    private global::System.Collections.Generic.List<CampaignActState> _ClaimedActs = new global::System.Collections.Generic.List<CampaignActState>();
    [ProtoMember(1, Name=@"ClaimedActs", DataFormat = DataFormat.Default)]
    [XmlElement("ClaimedActs", Order = 1)]
    public List<CampaignActState> ClaimedActs
    {
      get { return _ClaimedActs; }
      set { _ClaimedActs = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"CurrentAct", DataFormat = DataFormat.Default)]
    [XmlElement("CurrentAct", Order = 2)]
    public CampaignActState CurrentAct
    {
      get { return _CurrentAct; }
      set { _CurrentAct = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"Status", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("Status", Order = 3)]
    public CampaignItemStatus Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    /// <summary>
    /// Optional with a default of 0: a zero TotalActs is left out of both protobuf and XML output,
    /// and a message without tag 4 reads back as 0. Zero and absent therefore can't be told apart.
    /// </summary>
    private int _TotalActs = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TotalActs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
    [XmlElement("TotalActs", Order = 4)]
    public int TotalActs
    {
      get { return _TotalActs; }
      set { _TotalActs = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"CampaignActState")]
  [XmlType(TypeName = "CampaignActState")]
  public class CampaignActState : IExtensible
  {
    private CampaignActId _ActId;
    private CampaignActDescriptor _Descriptor;
    /// <summary>
    /// Signed 64-bit counters. This class neither clamps CurrentPoints to Goal nor keeps either
    /// value non-negative: Goal 100 with CurrentPoints 140 is written as given, and a negative
    /// value costs ten bytes.
    /// </summary>
    private long _Goal;
    private long _CurrentPoints;
    private CampaignItemStatus _Status;
    private LootBag _LootBag;
    private string _ChapterId;
    private global::System.Collections.Generic.List<CampaignQuestState> _ActiveQuests = new global::System.Collections.Generic.List<CampaignQuestState>();

    [ProtoMember(1, IsRequired = true, Name=@"ActId", DataFormat = DataFormat.Default)]
    [XmlElement("ActId", Order = 1)]
    public CampaignActId ActId
    {
      get { return _ActId; }
      set { _ActId = value; }
    }
    /// <summary>
    /// The full descriptor is nested inside each act state, so every serialized state carries its
    /// own copy of the act setup, quest pool included. After decoding it is a separate instance
    /// from any chapter descriptor.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"Descriptor", DataFormat = DataFormat.Default)]
    [XmlElement("Descriptor", Order = 2)]
    public CampaignActDescriptor Descriptor
    {
      get { return _Descriptor; }
      set { _Descriptor = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"Goal", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("Goal", Order = 3)]
    public long Goal
    {
      get { return _Goal; }
      set { _Goal = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"CurrentPoints", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("CurrentPoints", Order = 4)]
    public long CurrentPoints
    {
      get { return _CurrentPoints; }
      set { _CurrentPoints = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"Status", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("Status", Order = 5)]
    public CampaignItemStatus Status
    {
      get { return _Status; }
      set { _Status = value; }
    }
    /// <summary>
    /// Not required: an act with no active quests writes nothing for tag 6. Otherwise each quest is
    /// written as its own nested message under tag 6.
    /// </summary>
    [ProtoMember(6, Name=@"ActiveQuests", DataFormat = DataFormat.Default)]
    [XmlElement("ActiveQuests", Order = 6)]
    public List<CampaignQuestState> ActiveQuests
    {
      get { return _ActiveQuests; }
      set { _ActiveQuests = value; }
    }
    /// <summary>
    /// LootBag and ChapterId are both required, so they are written on every serialize of an act
    /// state.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name=@"LootBag", DataFormat = DataFormat.Default)]
    [XmlElement("LootBag", Order = 7)]
    public LootBag LootBag
    {
      get { return _LootBag; }
      set { _LootBag = value; }
    }
    [ProtoMember(8, IsRequired = true, Name=@"ChapterId", DataFormat = DataFormat.Default)]
    [XmlElement("ChapterId", Order = 8)]
    public string ChapterId
    {
      get { return _ChapterId; }
      set { _ChapterId = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"CampaignQuestState")]
  [XmlType(TypeName = "CampaignQuestState")]
  public class CampaignQuestState : IExtensible
  {
    private CampaignQuestId _QuestId;
    /// <summary>
    /// Embedded like the act descriptor, so each quest state carries a full copy of its quest
    /// setup.
    /// </summary>
    private CampaignQuestDescriptor _Descriptor;
    private long _Goal;
    private long _CurrentPoints;
    private CampaignItemStatus _Status;
    [ProtoMember(1, IsRequired = true, Name=@"QuestId", DataFormat = DataFormat.Default)]
    [XmlElement("QuestId", Order = 1)]
    public CampaignQuestId QuestId
    {
      get { return _QuestId; }
      set { _QuestId = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"Descriptor", DataFormat = DataFormat.Default)]
    [XmlElement("Descriptor", Order = 2)]
    public CampaignQuestDescriptor Descriptor
    {
      get { return _Descriptor; }
      set { _Descriptor = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"Goal", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("Goal", Order = 3)]
    public long Goal
    {
      get { return _Goal; }
      set { _Goal = value; }
    }
    /// <summary>
    /// The same counter rules as the act apply: no clamping against Goal, and negative values
    /// encode as ten-byte varints.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name=@"CurrentPoints", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("CurrentPoints", Order = 4)]
    public long CurrentPoints
    {
      get { return _CurrentPoints; }
      set { _CurrentPoints = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"Status", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("Status", Order = 5)]
    public CampaignItemStatus Status
    {
      get { return _Status; }
      set { _Status = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[global::System.Serializable, ProtoContract(Name=@"CampaignActDescriptor")]
	[XmlType(TypeName = "CampaignActDescriptor")]
	public class CampaignActDescriptor : IExtensible
  {
    /// <summary>
    /// Declared first but serialized as tag 5 and XML order 5. Where a field sits in the class has
    /// no effect on either format.
    /// </summary>
    private List<CampaignQuestDescriptor> _QuestPool = new List<CampaignQuestDescriptor>();

    private int _ActKind;
    [ProtoMember(1, IsRequired = true, Name=@"ActKind", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("ActKind", Order = 1)]
    public int ActKind
    {
      get { return _ActKind; }
      set { _ActKind = value; }
    }
    private CampaignActId _ActId;
    [ProtoMember(2, IsRequired = true, Name=@"ActId", DataFormat = DataFormat.Default)]
    [XmlElement("ActId", Order = 2)]
    public CampaignActId ActId
    {
      get { return _ActId; }
      set { _ActId = value; }
    }
    /// <summary>
    /// Optional with a default of 0: zero is omitted from output, and a missing tag 3 reads back as
    /// 0.
    /// </summary>
    private long _Value = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
    [XmlElement("Value", Order = 3)]
    public long Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    
    private string _LootBagId;
    [ProtoMember(4, IsRequired = true, Name=@"LootBagId", DataFormat = DataFormat.Default)]
    [XmlElement("LootBagId", Order = 4)]
    public string LootBagId
    {
      get { return _LootBagId; }
      set { _LootBagId = value; }
    }
    [ProtoMember(5, Name=@"QuestPool", DataFormat = DataFormat.Default)]
    [XmlElement("QuestPool", Order = 5)]
    public List<CampaignQuestDescriptor> QuestPool
    {
      get { return _QuestPool; }
      set { _QuestPool = value; }
    }
    private CombatUnitType _UnitType;
    [ProtoMember(6, IsRequired = true, Name=@"UnitType", DataFormat = DataFormat.Default)]
    [XmlElement("UnitType", Order = 6)]
    public CombatUnitType UnitType
    {
      get { return _UnitType; }
      set { _UnitType = value; }
    }
    private ArmyState _Army;
    [ProtoMember(7, IsRequired = true, Name=@"Army", DataFormat = DataFormat.Default)]
    [XmlElement("Army", Order = 7)]
    public ArmyState Army
    {
      get { return _Army; }
      set { _Army = value; }
    }
    /// <summary>
    /// Optional and null by default: a null Building is omitted, and a message without tag 8 leaves
    /// it null. Readers must check it before use.
    /// </summary>
    private BuildingWithLevel _Building = null;
    [ProtoMember(8, IsRequired = false, Name=@"Building", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("Building", Order = 8)]
    public BuildingWithLevel Building
    {
      get { return _Building; }
      set { _Building = value; }
    }
    /// <summary>
    /// Same rules as Building: null is omitted and a missing tag 9 stays null.
    /// </summary>
    private ResearchWithLevel _Research = null;
    [ProtoMember(9, IsRequired = false, Name=@"Research", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("Research", Order = 9)]
    public ResearchWithLevel Research
    {
      get { return _Research; }
      set { _Research = value; }
    }
    
    /// <summary>
    /// Repeated ints without IsPacked are written one tag per element, so three places emit tag 10
    /// three times.
    /// </summary>
    private List<int> _BuildingPlaces = new List<int>();
    [ProtoMember(10, Name=@"BuildingPlaces", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("BuildingPlaces", Order = 10)]
    public List<int> BuildingPlaces
    {
      get { return _BuildingPlaces; }
      set { _BuildingPlaces = value; }
    }
    
    private List<string> _UnlockButtons = new List<string>();
    [ProtoMember(11, Name=@"UnlockButtons", DataFormat = DataFormat.Default)]
    [XmlElement("UnlockButtons", Order = 11)]
    public List<string> UnlockButtons
    {
      get { return _UnlockButtons; }
      set { _UnlockButtons = value; }
    }
    
    /// <summary>
    /// Optional with a default of false: false is not written, and a missing tag 12 reads back as
    /// false.
    /// </summary>
    private bool _TutorialEnabled = default(bool);
    [ProtoMember(12, IsRequired = false, Name=@"TutorialEnabled", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    [XmlElement("TutorialEnabled", Order = 12)]
    public bool TutorialEnabled
    {
      get { return _TutorialEnabled; }
      set { _TutorialEnabled = value; }
    }
    /// <summary>
    /// Required, so an OrderPriority of 0 is still written at tag 13.
    /// </summary>
    private int _OrderPriority;
    [ProtoMember(13, IsRequired = true, Name=@"OrderPriority", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("OrderPriority", Order = 13)]
    public int OrderPriority
    {
      get { return _OrderPriority; }
      set { _OrderPriority = value; }
    }
    
    private List<CampaignLocale> _Locales = new List<CampaignLocale>();
    [ProtoMember(14, Name=@"Locales", DataFormat = DataFormat.Default)]
    [XmlElement("Locales", Order = 14)]
    public List<CampaignLocale> Locales
    {
      get { return _Locales; }
      set { _Locales = value; }
    }
    /// <summary>
    /// The single id at tag 15 and the list at tag 17 are stored independently; nothing here keeps
    /// them consistent with each other.
    /// </summary>
    private int _MonsterKindId;
    [ProtoMember(15, IsRequired = true, Name=@"MonsterKindId", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("MonsterKindId", Order = 15)]
    public int MonsterKindId
    {
      get { return _MonsterKindId; }
      set { _MonsterKindId = value; }
    }
    
    private List<string> _Uniques = new List<string>();
    [ProtoMember(16, Name=@"Uniques", DataFormat = DataFormat.Default)]
    [XmlElement("Uniques", Order = 16)]
    public List<string> Uniques
    {
      get { return _Uniques; }
      set { _Uniques = value; }
    }
    
    private List<int> _MonsterKindIds = new List<int>();
    [ProtoMember(17, Name=@"MonsterKindIds", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("MonsterKindIds", Order = 17)]
    public List<int> MonsterKindIds
    {
      get { return _MonsterKindIds; }
      set { _MonsterKindIds = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"CampaignLocale")]
  [XmlType(TypeName = "CampaignLocale")]
  public class CampaignLocale : IExtensible
  {
    private long _Arg1;
    private string _Arg2;
    /// <summary>
    /// Both fields are required, so every locale entry writes a number at tag 1 and a string at tag
    /// 2.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"Arg1", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("Arg1", Order = 1)]
    public long Arg1
    {
      get { return _Arg1; }
      set { _Arg1 = value; }
    }
    [ProtoMember(2, IsRequired = true, Name=@"Arg2", DataFormat = DataFormat.Default)]
    [XmlElement("Arg2", Order = 2)]
    public string Arg2
    {
      get { return _Arg2; }
      set { _Arg2 = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields of its own, so every field found when it is read goes into the extension
  /// store and is written back out unchanged.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"CampaignQuestsPoolDescriptor")]
  [XmlType(TypeName = "CampaignQuestsPoolDescriptor")]
  public class CampaignQuestsPoolDescriptor : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"CampaignChapterDescriptor")]
  [XmlType(TypeName = "CampaignChapterDescriptor")]
  public class CampaignChapterDescriptor : IExtensible
  {
    private string _ChapterId;
    /// <summary>
    /// Not required: an empty pool writes nothing for tag 2. Each act descriptor is nested whole,
    /// quest pool included.
    /// </summary>
    private List<CampaignActDescriptor> _ActPool = new List<CampaignActDescriptor>();

    [ProtoMember(1, IsRequired = true, Name=@"ChapterId", DataFormat = DataFormat.Default)]
    [XmlElement("ChapterId", Order = 1)]
    public string ChapterId
    {
      get { return _ChapterId; }
      set { _ChapterId = value; }
    }
    
    [ProtoMember(2, Name=@"ActPool", DataFormat = DataFormat.Default)]
    [XmlElement("ActPool", Order = 2)]
    public List<CampaignActDescriptor> ActPool
    {
      get { return _ActPool; }
      set { _ActPool = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
