/*
 * Wraps one required string, Id, under tag 1 as a message for protobuf-net and XmlSerializer.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "SocialId"), ProtoContract(Name = @"SocialId")]
  public class SocialId : IExtensible
  {
    private string _Id;
    [XmlElement(ElementName = "Id", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Keeps unrecognised fields from incoming data so they are written back out when this object
    /// is serialized again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
