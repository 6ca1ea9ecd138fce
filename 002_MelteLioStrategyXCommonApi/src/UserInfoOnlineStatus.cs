/*
 * Pairs a cropped user record with an online flag as a two-field protobuf-net message with XML
 * mapping.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"UserInfoOnlineStatus")]
  [System.Xml.Serialization.XmlType(TypeName="UserInfoOnlineStatus")]
  public class UserInfoOnlineStatus : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// A nested message under tag 1, written length-prefixed ahead of the flag.
    /// </summary>
    private UserInfoCropped _MembersInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MembersInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("MembersInfo", Order = 1)]
    public UserInfoCropped MembersInfo
    {
      get { return _MembersInfo; }
      set { _MembersInfo = value; }
    }

    /// <summary>
    /// A bool is encoded as a one-byte varint, 0 or 1. Because the field is required, false is
    /// written explicitly rather than omitted.
    /// </summary>
    private bool _IsOnline;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsOnline", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("IsOnline", Order = 2)]
    public bool IsOnline
    {
      get { return _IsOnline; }
      set { _IsOnline = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
