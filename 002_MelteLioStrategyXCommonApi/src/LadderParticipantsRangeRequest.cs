/*
 * Defines a paging request for one ladder's participants in one league type, with an offset and
 * limit window, serialized by protobuf-net and XmlSerializer.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LadderParticipantsRangeRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="LadderParticipantsRangeRequest")]
  public class LadderParticipantsRangeRequest : global::ProtoBuf.IExtensible {
    public LadderParticipantsRangeRequest() {}
    
    /// <summary>
    /// StartOffset and Limit are optional with a default of 0, so a zero is not written.
    /// StartOffset 20 with Limit 10 sends both fields, while StartOffset 0 sends only Limit.
    /// Nothing here rejects negative values.
    /// </summary>
    private int _StartOffset = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StartOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlElement(@"StartOffset", Order = 1)]
    public int StartOffset {
      get { return _StartOffset; }
      set { _StartOffset = value; }
    }
    private int _Limit = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlElement(@"Limit", Order = 2)]
    public int Limit {
      get { return _Limit; }
      set { _Limit = value; }
    }
    private LadderId _LadderId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LadderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(@"LadderId", Order = 4)]
    public LadderId LadderId {
      get { return _LadderId; }
      set { _LadderId = value; }
    }
    /// <summary>
    /// Enum encoded as its integer varint. Being required, it is always written, even for a zero
    /// value.
    /// </summary>
    private LeagueType _LeagueType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LeagueType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(@"LeagueType", Order = 5)]
    public LeagueType LeagueType {
      get { return _LeagueType; }
      set { _LeagueType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
