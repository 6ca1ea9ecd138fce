/*
 * Pairs a combat unit kind with a 64-bit modifier value as a protobuf-net message, also mapped for
 * XML.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"UnitKindModificator")]
  [System.Xml.Serialization.XmlType(TypeName="UnitKindModificator")]
  public class UnitKindModificator : global::ProtoBuf.IExtensible
  {

    private CombatUnitKind _Kind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Kind", Order = 1)]
    public CombatUnitKind Kind
    {
      get { return _Kind; }
      set { _Kind = value; }
    }

    /// <summary>
    /// TwosComplement stores the long as a plain varint: 5 takes one byte, while any negative value
    /// such as -5 takes ten because its sign bits fill all 64 bits. Because it is required, it is
    /// written even at zero.
    /// </summary>
    private long _Modificator;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Modificator", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Modificator", Order = 2)]
    public long Modificator
    {
      get { return _Modificator; }
      set { _Modificator = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
