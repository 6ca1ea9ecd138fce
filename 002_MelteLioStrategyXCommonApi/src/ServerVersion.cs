/*
 * Describes a server build with a required GD version number, a list of capability strings, a
 * required API version string and an optional GD path. Declaration order differs from tag order:
 * Capabilities is declared first but is tag 2, after GDVersion at tag 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "ServerVersion"), ProtoContract(Name = @"ServerVersion")]
  public class ServerVersion : IExtensible
  {
    /// <summary>
    /// A repeated field without IsRequired. It starts as an empty list, so an absent field reads
    /// back as empty rather than null, and protobuf-net adds the items it reads to this list.
    /// </summary>
    private List<string> _Capabilities = new List<string>();
    [XmlElement(ElementName = "Capabilities", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"Capabilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> Capabilities
    {
      get { return _Capabilities; }
      set { _Capabilities = value; }
    }
    private long _GDVersion;
    [XmlElement(ElementName = "GDVersion", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"GDVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long GDVersion
    {
      get { return _GDVersion; }
      set { _GDVersion = value; }
    }
    private string _ApiVersion;
    [XmlElement(ElementName = "ApiVersion", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"ApiVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ApiVersion
    {
      get { return _ApiVersion; }
      set { _ApiVersion = value; }
    }
    /// <summary>
    /// Its DefaultValue equals its initializer, so an unchanged value is left off the wire and the
    /// reader keeps the initial value.
    /// </summary>
    private string _GDPath = "";
    [XmlElement(ElementName = "GDPath", Order = 4)]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"GDPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string GDPath
    {
      get { return _GDPath; }
      set { _GDPath = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
