/*
 * Reports the alliance a user joined as two optional nested messages of different types under tags
 * 1 and 2. Either protobuf-net or XmlSerializer can write it.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceJoinedReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="AllianceJoinedReport")]
  public class AllianceJoinedReport : global::ProtoBuf.IExtensible
  {
    public AllianceJoinedReport() {}
    
    /// <summary>
    /// Nothing here ties this field to AllianceInfo, so either, both or neither may be set. A null
    /// value equals the DefaultValue, so tag 1 is left out of the output.
    /// </summary>
    private AllianceInfoCropped _ObsoleteAllianceInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ObsoleteAllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("ObsoleteAllianceInfo", Order = 1)]
    public AllianceInfoCropped ObsoleteAllianceInfo
    {
      get { return _ObsoleteAllianceInfo; }
      set { _ObsoleteAllianceInfo = value; }
    }
    private AllianceInfo _AllianceInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("AllianceInfo", Order = 2)]
    public AllianceInfo AllianceInfo
    {
      get { return _AllianceInfo; }
      set { _AllianceInfo = value; }
    }
    /// <summary>
    /// GetExtensionObject creates this lazily to hold fields whose tags this contract doesn't
    /// declare, so they are written back out instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
