/*
 * Numbers biome zones 0 to 3 for protobuf and names them for XML; both must stay fixed for data
 * already written.
 */
namespace MelteLio.StrategyX.Common.Api
{
  ///<summary><para qualifier="description">
  ///Типы биомов (зон)</para></summary>
  [ProtoBuf.ProtoContractAttribute(Name = @"BiomeZoneEnum")]
  [System.Xml.Serialization.XmlType(TypeName = "BiomeZoneEnum")]
  public enum BiomeZoneEnum
  {
    /// <summary>
    /// 0 is the default of an unset enum field, so an unset zone reads as UndefinedBiome rather
    /// than as a real biome.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"UndefinedBiome", Value = 0)]
    [System.Xml.Serialization.XmlEnum(@"UndefinedBiome")]
    UndefinedBiome = 0,
    [ProtoBuf.ProtoEnum(Name = @"Forest", Value = 1)]
    [System.Xml.Serialization.XmlEnum(@"Forest")]
    Forest = 1,
    [ProtoBuf.ProtoEnum(Name = @"Ice", Value = 2)]
    [System.Xml.Serialization.XmlEnum(@"Ice")]
    Ice = 2,
    [ProtoBuf.ProtoEnum(Name = @"Desert", Value = 3)]
    [System.Xml.Serialization.XmlEnum(@"Desert")]
    Desert = 3
  }
}
