/*
 * Holds two kingdom locations as one protobuf-net message with XML mapping. The class gives no
 * meaning to which point comes first and does not check that the two differ.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"KingdomLocationPair")]
  [System.Xml.Serialization.XmlType(TypeName="KingdomLocationPair")]
  public class KingdomLocationPair : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Each point is a length-prefixed nested message, and readers tell the points apart by tag 1
    /// or 2 rather than by position, so swapping the tags swaps the points.
    /// </summary>
    private KingdomLocation _FirstPoint;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FirstPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("FirstPoint", Order = 1)]
    public KingdomLocation FirstPoint
    {
      get { return _FirstPoint; }
      set { _FirstPoint = value; }
    }

    private KingdomLocation _SecondPoint;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SecondPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("SecondPoint", Order = 2)]
    public KingdomLocation SecondPoint
    {
      get { return _SecondPoint; }
      set { _SecondPoint = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
