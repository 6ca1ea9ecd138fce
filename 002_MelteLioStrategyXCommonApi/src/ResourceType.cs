/*
 * Resource types numbered 0 to 8 with matching XML and protobuf names; UnknownResource is 0 and so
 * is the default.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "ResourceType")]
  [ProtoContract(Name = @"ResourceType")]
  public enum ResourceType
  {
    [XmlEnum("UnknownResource")] [ProtoEnum(Name = @"UnknownResource", Value = 0)] UnknownResource = 0,
    /// <summary>
    /// A cast to ResourceSpotKind keeps Food, Silver and Gold matched, but Stone (2) becomes
    /// WoodSpot and Wood (4) becomes StoneSpot.
    /// </summary>
    [XmlEnum("Food")] [ProtoEnum(Name = @"Food", Value = 1)] Food = 1,
    [XmlEnum("Stone")] [ProtoEnum(Name = @"Stone", Value = 2)] Stone = 2,
    [XmlEnum("Iron")] [ProtoEnum(Name = @"Iron", Value = 3)] Iron = 3,
    [XmlEnum("Wood")] [ProtoEnum(Name = @"Wood", Value = 4)] Wood = 4,
    [XmlEnum("Silver")] [ProtoEnum(Name = @"Silver", Value = 5)] Silver = 5,
    [XmlEnum("Gold")] [ProtoEnum(Name = @"Gold", Value = 6)] Gold = 6,
    /// <summary>
    /// Gem (7) and Influence (8) have no spot of the same kind: 7 in ResourceSpotKind is
    /// InvaderSpot, and 8 is not defined there.
    /// </summary>
    [XmlEnum("Gem")] [ProtoEnum(Name = @"Gem", Value = 7)] Gem = 7,
    [XmlEnum("Influence")] [ProtoEnum(Name = @"Influence", Value = 8)] Influence = 8
  }
}
