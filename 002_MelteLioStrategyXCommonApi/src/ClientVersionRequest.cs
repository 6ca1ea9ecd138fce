/*
 * Describes the calling client with three required strings: API version, client version and
 * platform. Tags 1 to 3 and XML Order 1 to 3 line up, so both formats emit the fields in the same
 * sequence.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "ClientVersionRequest"), ProtoContract(Name = @"ClientVersionRequest")]
  public class ClientVersionRequest : IExtensible
  {
    /// <summary>
    /// Kept as free-form text; this class neither parses nor compares version strings.
    /// </summary>
    private string _ApiVersion;
    [XmlElement(ElementName = "ApiVersion", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"ApiVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ApiVersion
    {
      get { return _ApiVersion; }
      set { _ApiVersion = value; }
    }
    private string _ClientVersion;
    [XmlElement(ElementName = "ClientVersion", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ClientVersion
    {
      get { return _ClientVersion; }
      set { _ClientVersion = value; }
    }
    /// <summary>
    /// Platform is tag 3. Changing any tag number breaks reading by peers built against the old
    /// numbering, because protobuf matches fields by tag, not by name.
    /// </summary>
    private string _Platform;
    [XmlElement(ElementName = "Platform", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"Platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Platform
    {
      get { return _Platform; }
      set { _Platform = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
