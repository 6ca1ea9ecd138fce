/*
 * Numbers clash locations 1 to 9 with matching protobuf-net and XmlSerializer names; every member
 * keeps the ClashNear prefix in its serialized text.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"ClashOccuredAt")]
  [XmlType(TypeName = "ClashOccuredAt")]
  public enum ClashOccuredAt
  {
    /// <summary>
    /// No member is 0, so a field of this type left at its default names no location.
    /// </summary>
    [ProtoEnum(Name = "ClashNearPlayerCity", Value = 1)]
    [XmlEnum("ClashNearPlayerCity")]
    ClashNearPlayerCity = 1,

    [ProtoEnum(Name = "ClashNearAllianceHall", Value = 2)]
    [XmlEnum("ClashNearAllianceHall")]
    ClashNearAllianceHall = 2,

    [ProtoEnum(Name = "ClashNearResourceDeposit", Value = 3)]
    [XmlEnum("ClashNearResourceDeposit")]
    ClashNearResourceDeposit = 3,

    [ProtoEnum(Name = "ClashNearPassiveRuins", Value = 4)]
    [XmlEnum("ClashNearPassiveRuins")]
    ClashNearPassiveRuins = 4,

    [ProtoEnum(Name = "ClashNearSatellite", Value = 5)]
    [XmlEnum("ClashNearSatellite")]
    ClashNearSatellite = 5,

    [ProtoEnum(Name = "ClashNearOrcVillage", Value = 6)]
    [XmlEnum("ClashNearOrcVillage")]
    ClashNearOrcVillage = 6,

    [ProtoEnum(Name = "ClashNearNpcCitadel", Value = 7)]
    [XmlEnum("ClashNearNpcCitadel")]
    ClashNearNpcCitadel = 7,

    /// <summary>
    /// ClashNearReservedClashSpotKind2 and ClashNearReservedClashSpotKind3 hold 8 and 9; they are
    /// defined members, so XmlSerializer writes and reads them like any other.
    /// </summary>
    [ProtoEnum(Name = "ClashNearReservedClashSpotKind2", Value = 8)]
    [XmlEnum("ClashNearReservedClashSpotKind2")]
    ClashNearReservedClashSpotKind2 = 8,

    [ProtoEnum(Name = "ClashNearReservedClashSpotKind3", Value = 9)]
    [XmlEnum("ClashNearReservedClashSpotKind3")]
    ClashNearReservedClashSpotKind3 = 9,
  }
}
