/*
 * Kinds of resource spot, numbered 0 to 7 with matching XML and protobuf names. InvalidSpot is 0
 * and so is the default value.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "ResourceSpotKind")]
  [ProtoContract(Name = @"ResourceSpotKind")]
  public enum ResourceSpotKind
  {
    [XmlEnum("InvalidSpot")] [ProtoEnum(Name = @"InvalidSpot", Value = 0)] InvalidSpot = 0,
    /// <summary>
    /// These numbers do not all match ResourceType: WoodSpot is 2 but Wood is 4, and StoneSpot is 4
    /// but Stone is 2, so convert between the two enums by name or an explicit mapping, not by a
    /// cast.
    /// </summary>
    [XmlEnum("FoodSpot")] [ProtoEnum(Name = @"FoodSpot", Value = 1)] FoodSpot = 1,
    [XmlEnum("WoodSpot")] [ProtoEnum(Name = @"WoodSpot", Value = 2)] WoodSpot = 2,
    [XmlEnum("IronSpot")] [ProtoEnum(Name = @"IronSpot", Value = 3)] IronSpot = 3,
    [XmlEnum("StoneSpot")] [ProtoEnum(Name = @"StoneSpot", Value = 4)] StoneSpot = 4,
    [XmlEnum("SilverSpot")] [ProtoEnum(Name = @"SilverSpot", Value = 5)] SilverSpot = 5,
    [XmlEnum("GoldSpot")] [ProtoEnum(Name = @"GoldSpot", Value = 6)] GoldSpot = 6,
    [XmlEnum("InvaderSpot")] [ProtoEnum(Name = @"InvaderSpot", Value = 7)] InvaderSpot = 7
  }
}
