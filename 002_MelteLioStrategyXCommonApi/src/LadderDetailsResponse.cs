/*
 * Declares the ladder configuration and state messages exchanged through protobuf-net and
 * XmlSerializer. LadderDescriptor is the root of the configuration. It holds one
 * LadderLeagueDescriptor per league, and each of those holds reward thresholds (LadderRewardInfo),
 * placement gold (LadderGoldReward) and tasks (LadderTaskInfo). LadderLeagueInfo reuses the same
 * reward and task records for a single league under a parent ladder id. LadderInfoCropped is the
 * reduced ladder header embedded in snapshots. The two list wrappers let sets of descriptors
 * travel as one message, and every class keeps an extension object that carries unknown fields
 * through a read and re-write.
 */
namespace MelteLio.StrategyX.Common.Api {
  /// <summary>
  /// Reduced ladder header: an id, a time kind and a start and end tick pair, all required and so
  /// written even when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderInfoCropped")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderInfoCropped")]
  public class LadderInfoCropped : global::ProtoBuf.IExtensible {
    public LadderInfoCropped() {}
    
    private LadderId _LadderId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LadderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LadderId", Order = 1)]
    public LadderId LadderId {
      get { return _LadderId; }
      set { _LadderId = value; }
    }
    /// <summary>
    /// An enum is written as its underlying integer in a varint, so it encodes exactly like an int
    /// field that carries the same number.
    /// </summary>
    private LadderTimeKind _TimeKind;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TimeKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"TimeKind", Order = 3)]
    public LadderTimeKind TimeKind {
      get { return _TimeKind; }
      set { _TimeKind = value; }
    }
    /// <summary>
    /// Start and end are raw longs. Nothing converts them or checks that UTCStartTicks is below
    /// UTCEndTicks, so a reader must apply the same tick unit the writer used.
    /// </summary>
    private long _UTCStartTicks;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"UTCStartTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"UTCStartTicks", Order = 4)]
    public long UTCStartTicks {
      get { return _UTCStartTicks; }
      set { _UTCStartTicks = value; }
    }
    private long _UTCEndTicks;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"UTCEndTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"UTCEndTicks", Order = 5)]
    public long UTCEndTicks {
      get { return _UTCEndTicks; }
      set { _UTCEndTicks = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One reward threshold: a required point count plus two optional members. Whether Reward and
  /// AllianceActionType appear on the wire depends on their values, not on any flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderRewardInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderRewardInfo")]
  public class LadderRewardInfo : global::ProtoBuf.IExtensible {
    public LadderRewardInfo() {}
    
    private ulong _ReachPoints;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ReachPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"ReachPoints", Order = 1)]
    public ulong ReachPoints {
      get { return _ReachPoints; }
      set { _ReachPoints = value; }
    }
    /// <summary>
    /// Null by default and marked DefaultValue(null), so tag 2 is written only when a bag is set. A
    /// reader that finds no tag 2 leaves Reward null, so code using it must handle null.
    /// </summary>
    private LootBag _Reward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement(@"Reward", Order = 2)]
    public LootBag Reward {
      get { return _Reward; }
      set { _Reward = value; }
    }
    /// <summary>
    /// With DefaultValue(0), a value of 0 is never written. Because a fresh reader's field also
    /// starts at 0, an absent tag 3 and an explicit 0 read back the same, and any nonzero value
    /// such as 2 is written as a one-byte varint.
    /// </summary>
    private int _AllianceActionType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AllianceActionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlElement(@"AllianceActionType", Order = 3)]
    public int AllianceActionType {
      get { return _AllianceActionType; }
      set { _AllianceActionType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Gold amount paired with a place number. Both are required ints, so a GoldAmount of 0 is still
  /// sent, and a negative amount would cost ten bytes under TwosComplement.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderGoldReward")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderGoldReward")]
  public class LadderGoldReward : global::ProtoBuf.IExtensible {
    public LadderGoldReward() {}
    
    private int _GoldAmount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GoldAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"GoldAmount", Order = 1)]
    public int GoldAmount {
      get { return _GoldAmount; }
      set { _GoldAmount = value; }
    }
    private int _ForPlace;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ForPlace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"ForPlace", Order = 2)]
    public int ForPlace {
      get { return _ForPlace; }
      set { _ForPlace = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Task entry that pairs two plain ints, the task type and the goal kind, with the unsigned
  /// points it awards. Neither int is checked against any enum here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderTaskInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderTaskInfo")]
  public class LadderTaskInfo : global::ProtoBuf.IExtensible {
    public LadderTaskInfo() {}
    
    private int _TaskType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"TaskType", Order = 1)]
    public int TaskType {
      get { return _TaskType; }
      set { _TaskType = value; }
    }
    private ulong _AwardedPoints;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AwardedPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"AwardedPoints", Order = 2)]
    public ulong AwardedPoints {
      get { return _AwardedPoints; }
      set { _AwardedPoints = value; }
    }
    private int _LadderGoalKind;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LadderGoalKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"LadderGoalKind", Order = 3)]
    public int LadderGoalKind {
      get { return _LadderGoalKind; }
      set { _LadderGoalKind = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Per-league configuration: an id plus three repeated lists. Each list starts empty, so a
  /// descriptor serialized without filling them writes only tag 1 for the id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderLeagueDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderLeagueDescriptor")]
  public class LadderLeagueDescriptor : global::ProtoBuf.IExtensible {
    public LadderLeagueDescriptor() {}
    
    private LadderLeagueDescriptorId _LadderLeagueDescriptorId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LadderLeagueDescriptorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LadderLeagueDescriptorId", Order = 1)]
    public LadderLeagueDescriptorId LadderLeagueDescriptorId {
      get { return _LadderLeagueDescriptorId; }
      set { _LadderLeagueDescriptorId = value; }
    }
    /// <summary>
    /// Items go out in list order and come back in that order. Nothing here sorts by ReachPoints,
    /// so any ordering that callers rely on must be set before serializing.
    /// </summary>
    private global::System.Collections.Generic.List<LadderRewardInfo> _LadderRewards = new global::System.Collections.Generic.List<LadderRewardInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"LadderRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LadderRewards", Order = 2)]
    public System.Collections.Generic.List<LadderRewardInfo> LadderRewards {
      get { return _LadderRewards; }
      set { _LadderRewards = value; }
    }
  
    private global::System.Collections.Generic.List<LadderGoldReward> _GoldRewards = new global::System.Collections.Generic.List<LadderGoldReward>();
    [global::ProtoBuf.ProtoMember(3, Name=@"GoldRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"GoldRewards", Order = 3)]
    public System.Collections.Generic.List<LadderGoldReward> GoldRewards {
      get { return _GoldRewards; }
      set { _GoldRewards = value; }
    }
  
    private global::System.Collections.Generic.List<LadderTaskInfo> _LadderTasks = new global::System.Collections.Generic.List<LadderTaskInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"LadderTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LadderTasks", Order = 4)]
    public System.Collections.Generic.List<LadderTaskInfo> LadderTasks {
      get { return _LadderTasks; }
      set { _LadderTasks = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Whole-ladder configuration: leagues, a duration, ladder-wide tasks, an average population
  /// figure and the requirement ranges. Its LadderTasks list is separate from each league's
  /// LadderTasks, and nothing merges or reconciles the two.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderDescriptor")]
  public class LadderDescriptor : global::ProtoBuf.IExtensible {
    public LadderDescriptor() {}
    
    private LadderDescriptorId _LadderDescriptorId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LadderDescriptorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LadderDescriptorId", Order = 1)]
    public LadderDescriptorId LadderDescriptorId {
      get { return _LadderDescriptorId; }
      set { _LadderDescriptorId = value; }
    }
    private global::System.Collections.Generic.List<LadderLeagueDescriptor> _Leagues = new global::System.Collections.Generic.List<LadderLeagueDescriptor>();
    [global::ProtoBuf.ProtoMember(2, Name=@"Leagues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"Leagues", Order = 2)]
    public System.Collections.Generic.List<LadderLeagueDescriptor> Leagues {
      get { return _Leagues; }
      set { _Leagues = value; }
    }
  
    /// <summary>
    /// Required long, written even when 0. No unit is enforced by this class.
    /// </summary>
    private long _Duration;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"Duration", Order = 3)]
    public long Duration {
      get { return _Duration; }
      set { _Duration = value; }
    }
    private global::System.Collections.Generic.List<LadderTaskInfo> _LadderTasks = new global::System.Collections.Generic.List<LadderTaskInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"LadderTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LadderTasks", Order = 4)]
    public System.Collections.Generic.List<LadderTaskInfo> LadderTasks {
      get { return _LadderTasks; }
      set { _LadderTasks = value; }
    }
  
    /// <summary>
    /// Required int with no range check, so 0 or a negative value is stored and sent as given.
    /// </summary>
    private int _AverageLeaguePopulation;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"AverageLeaguePopulation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"AverageLeaguePopulation", Order = 5)]
    public int AverageLeaguePopulation {
      get { return _AverageLeaguePopulation; }
      set { _AverageLeaguePopulation = value; }
    }
    /// <summary>
    /// Reuses LeagueRequirementInfo records. Nothing checks that their LeagueType values match
    /// entries in Leagues or that the influence and castle level ranges avoid overlapping.
    /// </summary>
    private global::System.Collections.Generic.List<LeagueRequirementInfo> _ParticipantsToLeagueRanges = new global::System.Collections.Generic.List<LeagueRequirementInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"ParticipantsToLeagueRanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"ParticipantsToLeagueRanges", Order = 6)]
    public System.Collections.Generic.List<LeagueRequirementInfo> ParticipantsToLeagueRanges {
      get { return _ParticipantsToLeagueRanges; }
      set { _ParticipantsToLeagueRanges = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Top-level wrapper for league descriptors under tag 1. An empty list serializes to an empty
  /// message, and protobuf-net appends to the existing list on read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderLeagueDescriptorList")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderLeagueDescriptorList")]
  public class LadderLeagueDescriptorList : global::ProtoBuf.IExtensible {
    public LadderLeagueDescriptorList() {}
    
    private global::System.Collections.Generic.List<LadderLeagueDescriptor> _List = new global::System.Collections.Generic.List<LadderLeagueDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"List", Order = 1)]
    public System.Collections.Generic.List<LadderLeagueDescriptor> List {
      get { return _List; }
      set { _List = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Top-level wrapper that carries many whole-ladder descriptors as one message, in list order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderDescriptorList")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderDescriptorList")]
  public class LadderDescriptorList : global::ProtoBuf.IExtensible {
    public LadderDescriptorList() {}
    
    private global::System.Collections.Generic.List<LadderDescriptor> _List = new global::System.Collections.Generic.List<LadderDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"List", Order = 1)]
    public System.Collections.Generic.List<LadderDescriptor> List {
      get { return _List; }
      set { _List = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single-league view tied to its ladder by ParentLadderId, holding a league type, time fields,
  /// and the rewards and tasks in effect. Its time fields sit at tags 4–6, while LadderInfoCropped
  /// uses tags 3–5, so one message cannot be read as the other even though their fields look alike.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderLeagueInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderLeagueInfo")]
  public class LadderLeagueInfo : global::ProtoBuf.IExtensible {
    public LadderLeagueInfo() {}
    
    private LadderId _ParentLadderId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ParentLadderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"ParentLadderId", Order = 1)]
    public LadderId ParentLadderId {
      get { return _ParentLadderId; }
      set { _ParentLadderId = value; }
    }
    private int _TypeOfTheLeague;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TypeOfTheLeague", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"TypeOfTheLeague", Order = 2)]
    public int TypeOfTheLeague {
      get { return _TypeOfTheLeague; }
      set { _TypeOfTheLeague = value; }
    }
    /// <summary>
    /// Plain int here, whereas LadderInfoCropped uses LadderTimeKind. Both encode as the same
    /// varint, so copying a value from one to the other needs only a cast.
    /// </summary>
    private int _TimeKind;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TimeKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"TimeKind", Order = 4)]
    public int TimeKind {
      get { return _TimeKind; }
      set { _TimeKind = value; }
    }
    /// <summary>
    /// Raw tick values, as in LadderInfoCropped, with no ordering check between start and end.
    /// </summary>
    private long _UTCStartTicks;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"UTCStartTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"UTCStartTicks", Order = 5)]
    public long UTCStartTicks {
      get { return _UTCStartTicks; }
      set { _UTCStartTicks = value; }
    }
    private long _UTCEndTicks;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"UTCEndTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"UTCEndTicks", Order = 6)]
    public long UTCEndTicks {
      get { return _UTCEndTicks; }
      set { _UTCEndTicks = value; }
    }
    /// <summary>
    /// Starts empty. Deserializing into an instance that already holds rewards appends the received
    /// ones after the existing entries.
    /// </summary>
    private global::System.Collections.Generic.List<LadderRewardInfo> _Rewards = new global::System.Collections.Generic.List<LadderRewardInfo>();
    [global::ProtoBuf.ProtoMember(7, Name=@"Rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"Rewards", Order = 7)]
    public System.Collections.Generic.List<LadderRewardInfo> Rewards {
      get { return _Rewards; }
      set { _Rewards = value; }
    }
  
    /// <summary>
    /// Task list for this league, held apart from the ladder-wide list in LadderDescriptor. It
    /// follows the same append-on-read rule as Rewards.
    /// </summary>
    private global::System.Collections.Generic.List<LadderTaskInfo> _Tasks = new global::System.Collections.Generic.List<LadderTaskInfo>();
    [global::ProtoBuf.ProtoMember(8, Name=@"Tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"Tasks", Order = 8)]
    public System.Collections.Generic.List<LadderTaskInfo> Tasks {
      get { return _Tasks; }
      set { _Tasks = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
