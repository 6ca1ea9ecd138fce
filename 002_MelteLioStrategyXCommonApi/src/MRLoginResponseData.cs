/*
 * Returns one required string, LoginToken, as a protobuf-net and XmlSerializer message under tag 1
 * and XML Order 1.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "MRLoginResponseData"), ProtoContract(Name = @"MRLoginResponseData")]
  public class MRLoginResponseData : IExtensible
  {
    /// <summary>
    /// Stored and returned exactly as set; this class does not parse, check or expire the token.
    /// </summary>
    private string _LoginToken;
    [XmlElement(ElementName = "LoginToken", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"LoginToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string LoginToken
    {
      get { return _LoginToken; }
      set { _LoginToken = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
