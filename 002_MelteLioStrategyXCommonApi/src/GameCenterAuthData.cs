/*
 * Holds six required values as one protobuf-net and XML message: player id, public key URL,
 * signature, salt, timestamp and bundle id. Tags 1 to 6 match the XML Order values. The class only
 * carries data; nothing here checks the signature against the other fields. GCRegistrationRequest
 * embeds it as its only payload.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "GameCenterAuthData"), ProtoContract(Name = @"GameCenterAuthData")]
  public class GameCenterAuthData : IExtensible
  {
    private string _PlayerId;
    [XmlElement(ElementName = "PlayerId", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"PlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PlayerId
    {
      get { return _PlayerId; }
      set { _PlayerId = value; }
    }
    private string _PublicKeyUrl;
    [XmlElement(ElementName = "PublicKeyUrl", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"PublicKeyUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string PublicKeyUrl
    {
      get { return _PublicKeyUrl; }
      set { _PublicKeyUrl = value; }
    }
    /// <summary>
    /// Signature and Salt are plain strings, so any binary value has to reach this class already
    /// encoded as text.
    /// </summary>
    private string _Signature;
    [XmlElement(ElementName = "Signature", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"Signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Signature
    {
      get { return _Signature; }
      set { _Signature = value; }
    }
    private string _Salt;
    [XmlElement(ElementName = "Salt", Order = 4)]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"Salt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Salt
    {
      get { return _Salt; }
      set { _Salt = value; }
    }
    /// <summary>
    /// Timestamp is an unsigned 64-bit varint; TwosComplement means no zigzag step is applied, and
    /// the full ulong range encodes in at most ten bytes.
    /// </summary>
    private ulong _Timestamp;
    [XmlElement(ElementName = "Timestamp", Order = 5)]
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name = @"Timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong Timestamp
    {
      get { return _Timestamp; }
      set { _Timestamp = value; }
    }
    /// <summary>
    /// BundleId is tag 6 and XML Order 6, the last field in both formats.
    /// </summary>
    private string _BundleId;
    [XmlElement(ElementName = "BundleId", Order = 6)]
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name = @"BundleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string BundleId
    {
      get { return _BundleId; }
      set { _BundleId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
