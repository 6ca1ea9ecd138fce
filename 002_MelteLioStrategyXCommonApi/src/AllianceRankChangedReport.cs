/*
 * Describes a member's new alliance rank, a list of integer role codes and the alliance itself,
 * with the alliance again in two optional nested forms. The rank and the roles are written as
 * varints.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRankChangedReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="AllianceRankChangedReport")]
  public class AllianceRankChangedReport : global::ProtoBuf.IExtensible
  {
    public AllianceRankChangedReport() {}
    
    private AllianceMemberRank _NewRank;
    /// <summary>
    /// TwosComplement stores the enum as a plain varint of its underlying value, so a negative
    /// value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("NewRank", Order = 1)]
    public AllianceMemberRank NewRank
    {
      get { return _NewRank; }
      set { _NewRank = value; }
    }
    /// <summary>
    /// Starts as an empty list, so callers can Add without a null check. protobuf-net writes one
    /// tag-2 varint per element because the field is not marked packed. An empty list writes
    /// nothing, so empty and absent read back the same.
    /// </summary>
    private global::System.Collections.Generic.List<int> _AllianceMemberRoles = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"AllianceMemberRoles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("AllianceMemberRoles", Order = 2)]
    public global::System.Collections.Generic.List<int> AllianceMemberRoles
    {
      get { return _AllianceMemberRoles; }
      set { _AllianceMemberRoles = value; }
    }
    

    /// <summary>
    /// Optional and omitted when null. It is independent of AllianceInfo, which uses tag 4.
    /// </summary>
    private AllianceInfoCropped _ObsoleteAllianceInfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ObsoleteAllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("ObsoleteAllianceInfo", Order = 3)]
    public AllianceInfoCropped ObsoleteAllianceInfo
    {
      get { return _ObsoleteAllianceInfo; }
      set { _ObsoleteAllianceInfo = value; }
    }
    private AllianceInfo _AllianceInfo = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("AllianceInfo", Order = 4)]
    public AllianceInfo AllianceInfo
    {
      get { return _AllianceInfo; }
      set { _AllianceInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
