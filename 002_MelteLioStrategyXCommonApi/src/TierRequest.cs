/*
 * Sends one required int, Tier, under tag 1 as a protobuf-net and XmlSerializer message.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "TierRequest"), ProtoContract(Name = @"TierRequest")]
  public class TierRequest : IExtensible
  {
    /// <summary>
    /// Written as a plain varint with no range check here, so a negative tier would take ten bytes
    /// on the wire.
    /// </summary>
    private int _Tier;
    [XmlElement(ElementName = "Tier", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Tier
    {
      get { return _Tier; }
      set { _Tier = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
