/*
 * Names the user who posted to the alliance wall, as a single required nested message under tag 1.
 * Unknown fields are kept so the message round-trips.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceWallMessageReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="AllianceWallMessageReport")]
  public class AllianceWallMessageReport : global::ProtoBuf.IExtensible
  {
    public AllianceWallMessageReport() {}
    
    private UserInfoCropped _FromUser;
    /// <summary>
    /// Written on every serialize because IsRequired is set. XML element order 1 matches the
    /// protobuf tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FromUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("FromUser", Order = 1)]
    public UserInfoCropped FromUser
    {
      get { return _FromUser; }
      set { _FromUser = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
