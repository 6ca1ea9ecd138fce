/*
 * Tells whether a boost comes as a usual boost or a hero addon, written by protobuf as 1 or 2 and
 * by XML as the name.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [ProtoBuf.ProtoContractAttribute(Name = @"BoostTypeByProvider")]
  [System.Xml.Serialization.XmlType(TypeName = "BoostTypeByProvider")]
  public enum BoostTypeByProvider
  {
    [ProtoBuf.ProtoEnum(Name = @"UsualBoost", Value = 1)]
    [System.Xml.Serialization.XmlEnum(@"UsualBoost")]
    UsualBoost = 1,
    [ProtoBuf.ProtoEnum(Name = @"HeroAddon", Value = 2)]
    [System.Xml.Serialization.XmlEnum(@"HeroAddon")]
    HeroAddon = 2
  }
}
