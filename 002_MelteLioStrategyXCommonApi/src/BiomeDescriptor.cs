/*
 * Carries one biome zone and its rectangular bounds as a message that both protobuf-net and
 * XmlSerializer can read and write. The protobuf tags and the XML Order values run from 1 to 5 and
 * match each other. Each property passes straight through to its backing field, so the setters
 * accept any values. Nothing here checks that the top-left corner lies above and to the left of
 * the bottom-right one. BiomesDescriptors holds lists of these.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="BiomeDescriptor")]
  [Xml.XmlType(TypeName="BiomeDescriptor")]
  public class BiomeDescriptor : global::ProtoBuf.IExtensible
  {
    
    private MelteLio.StrategyX.Common.Api.BiomeZoneEnum _ZoneId;
    /// <summary>
    /// IsRequired = true makes protobuf-net write the zone even when it is the enum's zero value.
    /// TwosComplement sends the enum's underlying number as a varint, so renumbering enum members
    /// changes what readers decode.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="ZoneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("ZoneId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.BiomeZoneEnum ZoneId
    {
      get { return _ZoneId; }
      set { _ZoneId = value; }
    }
    
    private int _TopLeftPointX;
    [ProtoMember(2, IsRequired = true, Name="TopLeftPointX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("TopLeftPointX", Order = 2)]
    public int TopLeftPointX
    {
      get { return _TopLeftPointX; }
      set { _TopLeftPointX = value; }
    }
    
    private int _TopLeftPointY;
    [ProtoMember(3, IsRequired = true, Name="TopLeftPointY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("TopLeftPointY", Order = 3)]
    public int TopLeftPointY
    {
      get { return _TopLeftPointY; }
      set { _TopLeftPointY = value; }
    }
    
    private int _BottomRightPointX;
    [ProtoMember(4, IsRequired = true, Name="BottomRightPointX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("BottomRightPointX", Order = 4)]
    public int BottomRightPointX
    {
      get { return _BottomRightPointX; }
      set { _BottomRightPointX = value; }
    }
    
    private int _BottomRightPointY;
    [ProtoMember(5, IsRequired = true, Name="BottomRightPointY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("BottomRightPointY", Order = 5)]
    public int BottomRightPointY
    {
      get { return _BottomRightPointY; }
      set { _BottomRightPointY = value; }
    }
    
    /// <summary>
    /// Holds fields with unknown tags read from the wire, so extra data from a sender with more
    /// fields survives a read-then-write round trip. GetExtensionObject creates this store only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
