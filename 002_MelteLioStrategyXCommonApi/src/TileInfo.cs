/*
 * Identifies an object on a tile by an integer type code and a KingdomLocation.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="TileInfo")]
  [Xml.XmlType(TypeName="TileInfo")]
  public class TileInfo : global::ProtoBuf.IExtensible
  {
    
    private int _ObjectType;
    /// <summary>
    /// A plain int rather than an enum, so this type gives the number no meaning of its own. A
    /// negative code would take ten bytes as a varint.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="ObjectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("ObjectType", Order = 1)]
    public int ObjectType
    {
      get { return _ObjectType; }
      set { _ObjectType = value; }
    }
    
    private MelteLio.StrategyX.Common.Api.KingdomLocation _Location = null;
    /// <summary>
    /// Starts null even though it is marked required. Once set, it is written as a length-delimited
    /// nested message under field 2.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name="Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Location", Order = 2)]
    public MelteLio.StrategyX.Common.Api.KingdomLocation Location
    {
      get { return _Location; }
      set { _Location = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
