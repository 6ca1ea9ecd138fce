/*
 * Reports a ladder event result with goal kind, total score, finishing position, participant kind
 * and reward, all of them required. Declaration order differs from tag order. protobuf-net writes
 * fields by ascending tag and XmlSerializer by Order, so both emit LadderReward (5) before
 * ParticipantKind (6).
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderEventWinReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderEventWinReport")]
  public class LadderEventWinReport : global::ProtoBuf.IExtensible
  {
    public LadderEventWinReport() {}
    
    private int _EventGoalKind;
    /// <summary>
    /// Tag 1 is not used by this contract, so a tag-1 field in incoming data is kept in the
    /// extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EventGoalKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("EventGoalKind", Order = 2)]
    public int EventGoalKind
    {
      get { return _EventGoalKind; }
      set { _EventGoalKind = value; }
    }
    private ulong _TotalScore;
    /// <summary>
    /// Unsigned 64-bit, so TwosComplement here is an ordinary varint. Values above long.MaxValue
    /// still round-trip and take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TotalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("TotalScore", Order = 3)]
    public ulong TotalScore
    {
      get { return _TotalScore; }
      set { _TotalScore = value; }
    }
    private uint _Position;
    /// <summary>
    /// A uint cannot carry a negative value. Zero is still written because the field is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Position", Order = 4)]
    public uint Position
    {
      get { return _Position; }
      set { _Position = value; }
    }
    private int _ParticipantKind;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ParticipantKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("ParticipantKind", Order = 6)]
    public int ParticipantKind
    {
      get { return _ParticipantKind; }
      set { _ParticipantKind = value; }
    }
    private LootBag _LadderReward;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LadderReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("LadderReward", Order = 5)]
    public LootBag LadderReward
    {
      get { return _LadderReward; }
      set { _LadderReward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
