/*
 * Carries one required string, AccessToken, under tag 1 as a registration message for protobuf-net
 * and XmlSerializer.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "GPRegistrationRequest"), ProtoContract(Name = @"GPRegistrationRequest")]
  public class GPRegistrationRequest : IExtensible
  {
    /// <summary>
    /// Stored and sent exactly as set; the class performs no checks on the token's form or length.
    /// </summary>
    private string _AccessToken;
    [XmlElement(ElementName = "AccessToken", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string AccessToken
    {
      get { return _AccessToken; }
      set { _AccessToken = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
