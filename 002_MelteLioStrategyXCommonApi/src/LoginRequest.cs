/*
 * Forms a login message from a token string, a required ClientVersionRequest block and an optional
 * SideClientLoginData block. The first two are written on every send; the third appears on the
 * wire only when it is set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "LoginRequest"), ProtoContract(Name = @"LoginRequest")]
  public class LoginRequest : IExtensible
  {
    private string _Token;
    [XmlElement(ElementName = "Token", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Token
    {
      get { return _Token; }
      set { _Token = value; }
    }
    /// <summary>
    /// ClientVersionRequest is embedded as a sub-message, so its three strings travel inside tag 2.
    /// </summary>
    private ClientVersionRequest _ClientVersion;
    [XmlElement(ElementName = "ClientVersion", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ClientVersionRequest ClientVersion
    {
      get { return _ClientVersion; }
      set { _ClientVersion = value; }
    }
    /// <summary>
    /// Null by default and marked DefaultValue(null), so a login without side-client data omits tag
    /// 3 and the reader sees null.
    /// </summary>
    private SideClientLoginData _SideClientLoginData = null;
    [XmlElement(ElementName = "SideClientLoginData", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"SideClientLoginData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public SideClientLoginData SideClientLoginData
    {
      get { return _SideClientLoginData; }
      set { _SideClientLoginData = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
