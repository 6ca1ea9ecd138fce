/*
 * Records that a participant passed a ladder event goal: the goal kind and participant kind as raw
 * integers, the points passed and the reward bag. Every field is required, so each is written even
 * when it holds zero.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderEventGoalReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderEventGoalReport")]
  public class LadderEventGoalReport : global::ProtoBuf.IExtensible
  {
    public LadderEventGoalReport() {}
    
    private int _EventGoalKind;
    /// <summary>
    /// Kept as int rather than an enum, so any value passes through unchanged. Under TwosComplement
    /// a negative code costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EventGoalKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("EventGoalKind", Order = 1)]
    public int EventGoalKind
    {
      get { return _EventGoalKind; }
      set { _EventGoalKind = value; }
    }
    private long _PassedPoints;
    /// <summary>
    /// A 64-bit varint keeps small point counts short; for example, 300 encodes as the two bytes
    /// 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PassedPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("PassedPoints", Order = 2)]
    public long PassedPoints
    {
      get { return _PassedPoints; }
      set { _PassedPoints = value; }
    }
    private int _ParticipantKind;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ParticipantKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("ParticipantKind", Order = 3)]
    public int ParticipantKind
    {
      get { return _ParticipantKind; }
      set { _ParticipantKind = value; }
    }
    private LootBag _AcquiredReward;
    /// <summary>
    /// Tag 10 leaves tags 4 to 9 unused in this contract. Any such fields that arrive in a message
    /// land in the extension object instead of failing the read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"AcquiredReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("AcquiredReward", Order = 10)]
    public LootBag AcquiredReward
    {
      get { return _AcquiredReward; }
      set { _AcquiredReward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
