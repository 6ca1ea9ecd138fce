/*
 * Numbers the two custom prize chest kinds, RegistrationBonus as 1 and MaintenancePrize as 2, for
 * protobuf-net and XmlSerializer; 0 has no name.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"CustomPrizeChestKind")]
  [XmlType(TypeName = "CustomPrizeChestKind")]
  public enum CustomPrizeChestKind
  {
    [ProtoEnum(Name = "RegistrationBonus", Value = 1)]
    [XmlEnum("RegistrationBonus")]
    RegistrationBonus = 1,

    [ProtoEnum(Name = "MaintenancePrize", Value = 2)]
    [XmlEnum("MaintenancePrize")]
    MaintenancePrize = 2,
  }
}
