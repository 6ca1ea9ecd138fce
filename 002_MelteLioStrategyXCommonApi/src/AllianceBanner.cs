/*
 * Holds three integer settings for an alliance banner as one protobuf-net message that
 * XmlSerializer can also read and write. Each property only wraps its backing field. The
 * ProtoMember tags 1 to 3 and the matching XmlElement Order values fix the order on the wire and
 * in XML. Fields read under tags the class does not declare are kept in the extension object so
 * they are written back out.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"AllianceBanner")]
  [System.Xml.Serialization.XmlType(TypeName="AllianceBanner")]
  public class AllianceBanner : global::ProtoBuf.IExtensible
  {
    private int _AllianceShieldSkin;
    /// <summary>
    /// TwosComplement writes the value as a plain varint: 5 takes one byte, but a negative value
    /// such as -1 takes ten. Because the field is required, it is written even when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllianceShieldSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("AllianceShieldSkin", Order = 1)]
    public int AllianceShieldSkin
    {
      get { return _AllianceShieldSkin; }
      set { _AllianceShieldSkin = value; }
    }

    private int _AllianceLogoSkin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AllianceLogoSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("AllianceLogoSkin", Order = 2)]
    public int AllianceLogoSkin
    {
      get { return _AllianceLogoSkin; }
      set { _AllianceLogoSkin = value; }
    }

    private int _AllianceColorCode;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllianceColorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("AllianceColorCode", Order = 3)]
    public int AllianceColorCode
    {
      get { return _AllianceColorCode; }
      set { _AllianceColorCode = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
