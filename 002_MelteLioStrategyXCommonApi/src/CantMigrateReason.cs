/*
 * Numbers the cant-migrate reasons 1 to 6 for protobuf-net and XmlSerializer under matching names;
 * there is no member for 0, so a default value names none. Five names end in Reason while
 * KingdomTooYoung does not, and each serialized name must match exactly to be read back.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"CantMigrateReason")]
  [XmlType(TypeName = "CantMigrateReason")]
  public enum CantMigrateReason
  {
    [ProtoEnum(Name = "MarchesPresentReason", Value = 1)]
    [XmlEnum("MarchesPresentReason")]
    MarchesPresentReason = 1,

    [ProtoEnum(Name = "InfluenceTooHighReason", Value = 2)]
    [XmlEnum("InfluenceTooHighReason")]
    InfluenceTooHighReason = 2,

    [ProtoEnum(Name = "KingdomFullReason", Value = 3)]
    [XmlEnum("KingdomFullReason")]
    KingdomFullReason = 3,

    [ProtoEnum(Name = "NoTeleportCardReason", Value = 4)]
    [XmlEnum("NoTeleportCardReason")]
    NoTeleportCardReason = 4,

    [ProtoEnum(Name = "RecentlyMovedReason", Value = 5)]
    [XmlEnum("RecentlyMovedReason")]
    RecentlyMovedReason = 5,

    [ProtoEnum(Name = "KingdomTooYoung", Value = 6)]
    [XmlEnum("KingdomTooYoung")]
    KingdomTooYoung = 6,
  }
}
