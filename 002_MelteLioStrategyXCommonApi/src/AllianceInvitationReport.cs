/*
 * Carries the alliance that sent an invitation as a protobuf-net message that XmlSerializer can
 * also write. Incoming fields with undeclared tags are kept in an extension store, so they are
 * written back out on the next serialize.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceInvitationReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="AllianceInvitationReport")]
  public class AllianceInvitationReport : global::ProtoBuf.IExtensible
  {
    public AllianceInvitationReport() {}
    
    private AllianceInfo _InviterAlliance;
    /// <summary>
    /// IsRequired makes protobuf-net write tag 1 on every serialize, as a length-prefixed nested
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"InviterAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("InviterAlliance", Order = 1)]
    public AllianceInfo InviterAlliance
    {
      get { return _InviterAlliance; }
      set { _InviterAlliance = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
