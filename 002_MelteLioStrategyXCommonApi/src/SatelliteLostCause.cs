/*
 * Three causes for losing a satellite, numbered 1 to 3 alike in C#, XML and protobuf; the default
 * 0 matches no cause.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "SatelliteLostCause")]
  [ProtoContract(Name = "SatelliteLostCause")]
  public enum SatelliteLostCause
  {
    [XmlEnum("UprisedCause")] [ProtoEnum(Name = "UprisedCause", Value = 1)] UprisedCause = 1,
    [XmlEnum("CapturedCause")] [ProtoEnum(Name = "CapturedCause", Value = 2)] CapturedCause = 2,
    [XmlEnum("AbandonedCause")] [ProtoEnum(Name = "AbandonedCause", Value = 3)] AbandonedCause = 3
  }
}
