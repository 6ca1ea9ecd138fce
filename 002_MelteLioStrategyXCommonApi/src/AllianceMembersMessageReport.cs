/*
 * Holds an alliance-wide message made of a sender, a body and a subject, each a required protobuf
 * field. The XML element order matches the protobuf tags.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceMembersMessageReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="AllianceMembersMessageReport")]
  public class AllianceMembersMessageReport : global::ProtoBuf.IExtensible
  {
    public AllianceMembersMessageReport() {}
    
    private UserInfoCropped _FromUser;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FromUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("FromUser", Order = 1)]
    public UserInfoCropped FromUser
    {
      get { return _FromUser; }
      set { _FromUser = value; }
    }
    /// <summary>
    /// Required strings go on the wire as length-prefixed UTF-8 under tags 2 and 3. XmlSerializer
    /// writes Body before Subject because of their Order values.
    /// </summary>
    private string _Body;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Body", Order = 2)]
    public string Body
    {
      get { return _Body; }
      set { _Body = value; }
    }
    private string _Subject;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Subject", Order = 3)]
    public string Subject
    {
      get { return _Subject; }
      set { _Subject = value; }
    }
    /// <summary>
    /// Backing store for unknown fields: protobuf-net fills it on read and replays it on write, so
    /// fields this contract doesn't declare pass through intact.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
