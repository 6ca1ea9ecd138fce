/*
 * Classifies a resource change by where it came from or went. The names read as gains for 1 to 6
 * and as spending or losses for 7, 8 and 10 to 12. The XML and protobuf names match each
 * identifier. No member is 0, so default(ResourceChangeType) names none of them.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = @"ResourceChangeType")]
  [ProtoContract(Name = @"ResourceChangeType")]
  public enum ResourceChangeType
  {
    [XmlEnum("ProducedInTown")][ProtoEnum(Name = @"ProducedInTown", Value = 1)] ProducedInTown = 1,
    [XmlEnum("ProducedInResourceLocations")][ProtoEnum(Name = @"ProducedInResourceLocations", Value = 2)] ProducedInResourceLocations = 2,
    [XmlEnum("ReceivedForCompletingTasks")][ProtoEnum(Name = @"ReceivedForCompletingTasks", Value = 3)] ReceivedForCompletingTasks = 3,
    [XmlEnum("ReceivedForCompletingQuests")][ProtoEnum(Name = @"ReceivedForCompletingQuests", Value = 4)] ReceivedForCompletingQuests = 4,
    [XmlEnum("ReceivedFromClansmen")] [ProtoEnum(Name = @"ReceivedFromClansmen", Value = 5)] ReceivedFromClansmen = 5,
    [XmlEnum("StolenFromOtherPlayers")][ProtoEnum(Name = @"StolenFromOtherPlayers", Value = 6)] StolenFromOtherPlayers = 6,
    [XmlEnum("SpentOnBuildings")][ProtoEnum(Name = @"SpentOnBuildings", Value = 7)] SpentOnBuildings = 7,
    [XmlEnum("SpentOnTraining")][ProtoEnum(Name = @"SpentOnTraining", Value = 8)] SpentOnTraining = 8,
    /// <summary>
    /// Numbering jumps from SpentOnTraining (8) to 10; no member holds 9, so Enum.IsDefined rejects
    /// a raw 9.
    /// </summary>
    [XmlEnum("SpentOnResearches")][ProtoEnum(Name = @"SpentOnResearches", Value = 10)] SpentOnResearches = 10,
    [XmlEnum("SentToAllianceMates")][ProtoEnum(Name = @"SentToAllianceMates", Value = 11)] SentToAllianceMates = 11,
    /// <summary>
    /// StolenByOtherPlayers (12) is the highest value here.
    /// </summary>
    [XmlEnum("StolenByOtherPlayers")][ProtoEnum(Name = @"StolenByOtherPlayers", Value = 12)] StolenByOtherPlayers = 12
  }
}
