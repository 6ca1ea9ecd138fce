/*
 * Defines the protobuf-net and XmlSerializer contracts for a per-ladder snapshot and for league
 * requirement bounds, plus a list wrapper for each so that many records can travel as one
 * top-level message. Each class is a plain property bag. protobuf-net reads and writes members by
 * their ProtoMember tag numbers, and XmlSerializer uses the element names and Order values, which
 * match those tags throughout. Each class also keeps an extension object, so fields it does not
 * declare survive a read followed by a re-write.
 */
namespace MelteLio.StrategyX.Common.Api {
  /// <summary>
  /// Snapshot of one ladder entry. All six members are IsRequired, so protobuf-net writes each one
  /// even when it holds zero, false or null's counterpart default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderDataSnap")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderDataSnap")]
  public class LadderDataSnap : global::ProtoBuf.IExtensible {
    public LadderDataSnap() {}
    
    /// <summary>
    /// Starts null because the empty constructor assigns nothing, so Id, InfoCropped and LeagueId
    /// must all be set by whoever builds a snapshot.
    /// </summary>
    private LadderId _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"Id", Order = 1)]
    public LadderId Id {
      get { return _Id; }
      set { _Id = value; }
    }
    private LadderInfoCropped _InfoCropped;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"InfoCropped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"InfoCropped", Order = 2)]
    public LadderInfoCropped InfoCropped {
      get { return _InfoCropped; }
      set { _InfoCropped = value; }
    }
    /// <summary>
    /// Unsigned 64-bit value encoded as a base-128 varint: 0 takes one byte and 300 takes two (0xAC
    /// 0x02).
    /// </summary>
    private ulong _Points;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"Points", Order = 3)]
    public ulong Points {
      get { return _Points; }
      set { _Points = value; }
    }
    /// <summary>
    /// Plain int rather than an enum, so any integer round-trips without a range check. With
    /// TwosComplement, a value of 3 costs one byte but -1 costs ten.
    /// </summary>
    private int _LeagueType;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LeagueType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"LeagueType", Order = 4)]
    public int LeagueType {
      get { return _LeagueType; }
      set { _LeagueType = value; }
    }
    private LadderLeagueId _LeagueId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LeagueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LeagueId", Order = 5)]
    public LadderLeagueId LeagueId {
      get { return _LeagueId; }
      set { _LeagueId = value; }
    }
    private bool _IsDisplayOnly;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"IsDisplayOnly", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"IsDisplayOnly", Order = 6)]
    public bool IsDisplayOnly {
      get { return _IsDisplayOnly; }
      set { _IsDisplayOnly = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags match no member, so re-serializing writes them
    /// back. Extensible.GetExtensionObject creates it lazily, only when createIfMissing is true,
    /// and it is reached only through the explicit IExtensible implementation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderDataSnapList")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderDataSnapList")]
  public class LadderDataSnapList : global::ProtoBuf.IExtensible {
    public LadderDataSnapList() {}
    
    /// <summary>
    /// Starts as an empty list so callers can Add at once, and an empty list writes nothing for tag
    /// 1. The setter replaces the instance with any list, null included.
    /// </summary>
    private global::System.Collections.Generic.List<LadderDataSnap> _List = new global::System.Collections.Generic.List<LadderDataSnap>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"List", Order = 1)]
    public System.Collections.Generic.List<LadderDataSnap> List {
      get { return _List; }
      set { _List = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declaration order differs from tag order: ParticipantKind is tag 3 yet is declared before
  /// RequiredInfluence, which is tag 2. Only the tag numbers and Order values shape the encoding,
  /// so moving declarations is harmless but changing a number breaks existing data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueRequirementInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName="LeagueRequirementInfo")]
  public class LeagueRequirementInfo : global::ProtoBuf.IExtensible {
    public LeagueRequirementInfo() {}
    
    private int _LeagueType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LeagueType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"LeagueType", Order = 1)]
    public int LeagueType {
      get { return _LeagueType; }
      set { _LeagueType = value; }
    }
    private int _ParticipantKind;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ParticipantKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"ParticipantKind", Order = 3)]
    public int ParticipantKind {
      get { return _ParticipantKind; }
      set { _ParticipantKind = value; }
    }
    /// <summary>
    /// Nothing relates the two influence bounds, so a record with RequiredInfluence 500 and
    /// MaximumInfluence 100 round-trips unchanged.
    /// </summary>
    private ulong _RequiredInfluence;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RequiredInfluence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"RequiredInfluence", Order = 2)]
    public ulong RequiredInfluence {
      get { return _RequiredInfluence; }
      set { _RequiredInfluence = value; }
    }
    private ulong _MaximumInfluence;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MaximumInfluence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"MaximumInfluence", Order = 4)]
    public ulong MaximumInfluence {
      get { return _MaximumInfluence; }
      set { _MaximumInfluence = value; }
    }
    /// <summary>
    /// Castle level bounds are signed ints, unlike the unsigned influence bounds, and they carry no
    /// ordering check either.
    /// </summary>
    private int _RequiredCastleLevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"RequiredCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"RequiredCastleLevel", Order = 5)]
    public int RequiredCastleLevel {
      get { return _RequiredCastleLevel; }
      set { _RequiredCastleLevel = value; }
    }
    private int _MaximumCastleLevel;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"MaximumCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"MaximumCastleLevel", Order = 6)]
    public int MaximumCastleLevel {
      get { return _MaximumCastleLevel; }
      set { _MaximumCastleLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueRequirementInfosList")]
  [global::System.Xml.Serialization.XmlType(TypeName="LeagueRequirementInfosList")]
  public class LeagueRequirementInfosList : global::ProtoBuf.IExtensible {
    public LeagueRequirementInfosList() {}
    
    /// <summary>
    /// protobuf-net appends repeated items to the list already present, so deserializing into an
    /// instance that holds entries adds to them instead of replacing them.
    /// </summary>
    private global::System.Collections.Generic.List<LeagueRequirementInfo> _List = new global::System.Collections.Generic.List<LeagueRequirementInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"List", Order = 1)]
    public System.Collections.Generic.List<LeagueRequirementInfo> List {
      get { return _List; }
      set { _List = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
