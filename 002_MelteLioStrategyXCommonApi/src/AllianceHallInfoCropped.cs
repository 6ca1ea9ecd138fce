/*
 * Bundles six members into one protobuf-net message that XmlSerializer can also map: a hall
 * identifier, its bonus kind, its tax, the capturing alliance, an embedded alliance summary and a
 * map location. Wire order follows the tag numbers, not the order of declaration, and the
 * XmlElement Order values match those tags. The four message-typed members are written as
 * length-prefixed nested messages. The two integer members are required, so they are written even
 * when zero.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"AllianceHallInfoCropped")]
  [System.Xml.Serialization.XmlType(TypeName="AllianceHallInfoCropped")]
  public class AllianceHallInfoCropped : global::ProtoBuf.IExtensible
  {

    private AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("HallId", Order = 1)]
    public AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }

    private int _AllianceHallBonusKind;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AllianceHallBonusKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("AllianceHallBonusKind", Order = 2)]
    public int AllianceHallBonusKind
    {
      get { return _AllianceHallBonusKind; }
      set { _AllianceHallBonusKind = value; }
    }

    /// <summary>
    /// Tag 4 is declared ahead of tag 3, but protobuf-net writes fields in tag order, so moving a
    /// declaration changes nothing on the wire. Renumbering a tag would change how existing
    /// messages decode.
    /// </summary>
    private int _CurrentTax;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CurrentTax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("CurrentTax", Order = 4)]
    public int CurrentTax
    {
      get { return _CurrentTax; }
      set { _CurrentTax = value; }
    }

    private AllianceId _CapturedBy;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"CapturedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("CapturedBy", Order = 5)]
    public AllianceId CapturedBy
    {
      get { return _CapturedBy; }
      set { _CapturedBy = value; }
    }

    /// <summary>
    /// Tag 3 sits between AllianceHallBonusKind and CurrentTax on the wire. In XML, Order 3
    /// likewise places it before CurrentTax's Order 4.
    /// </summary>
    private AllianceInfoCropped _AllianceInfoCropped;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"AllianceInfoCropped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("AllianceInfoCropped", Order = 3)]
    public AllianceInfoCropped AllianceInfoCropped
    {
      get { return _AllianceInfoCropped; }
      set { _AllianceInfoCropped = value; }
    }

    private KingdomLocation _Location;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Location", Order = 6)]
    public KingdomLocation Location
    {
      get { return _Location; }
      set { _Location = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
