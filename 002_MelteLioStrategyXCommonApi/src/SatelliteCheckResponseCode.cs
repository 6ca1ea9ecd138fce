/*
 * A two-way check result. NegativeResponse is 0, so an unset or default code reads as negative
 * rather than positive.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "SatelliteCheckResponseCode")]
  [ProtoContract(Name = "SatelliteCheckResponseCode")]
  public enum SatelliteCheckResponseCode
  {
    [XmlEnum("NegativeResponse")] [ProtoEnum(Name = "NegativeResponse", Value = 0)] NegativeResponse = 0,
    [XmlEnum("PositiveResponse")] [ProtoEnum(Name = "PositiveResponse", Value = 1)] PositiveResponse = 1
  }
}
