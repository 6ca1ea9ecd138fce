/*
 * Groups research for display into seven categories numbered 0 to 6, each with matching XML and
 * protobuf names. Economy is 0, so an unset value falls into that group.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "ResearchVisualGroup")]
  [ProtoContract(Name = @"ResearchVisualGroup")]
  public enum ResearchVisualGroup
  {
    [XmlEnum("Economy")] [ProtoEnum(Name = @"Economy", Value = 0)] Economy = 0,
    /// <summary>
    /// Other enums here also have a member named Espionage; only value 1 applies to
    /// ResearchVisualGroup, so equal names across enums do not mean equal numbers.
    /// </summary>
    [XmlEnum("Espionage")] [ProtoEnum(Name = @"Espionage", Value = 1)] Espionage = 1,
    [XmlEnum("Military")] [ProtoEnum(Name = @"Military", Value = 2)] Military = 2,
    [XmlEnum("Research")] [ProtoEnum(Name = @"Research", Value = 3)] Research = 3,
    [XmlEnum("Invaders")] [ProtoEnum(Name = @"Invaders", Value = 4)] Invaders = 4,
    [XmlEnum("Beast")] [ProtoEnum(Name = @"Beast", Value = 5)] Beast = 5,
    /// <summary>
    /// Named by the client (004), which handles them apart; no member above means the same.
    /// </summary>
    [XmlEnum("Diplomacy")] [ProtoEnum(Name = @"Diplomacy", Value = 6)] Diplomacy = 6,
  }
}
