/*
 * Numbers combat unit kinds 1 to 15 without gaps, with matching protobuf-net and XmlSerializer
 * names and no member at 0.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"CombatUnitKind")]
  [XmlType(TypeName = "CombatUnitKind")]
  public enum CombatUnitKind
  {
    [ProtoEnum(Name = "Beasts", Value = 1)]
    [XmlEnum("Beasts")]
    Beasts = 1,

    [ProtoEnum(Name = "Infantry", Value = 2)]
    [XmlEnum("Infantry")]
    Infantry = 2,

    [ProtoEnum(Name = "Cavalry", Value = 3)]
    [XmlEnum("Cavalry")]
    Cavalry = 3,

    [ProtoEnum(Name = "Archers", Value = 4)]
    [XmlEnum("Archers")]
    Archers = 4,

    [ProtoEnum(Name = "Siege", Value = 5)]
    [XmlEnum("Siege")]
    Siege = 5,

    [ProtoEnum(Name = "Spies", Value = 6)]
    [XmlEnum("Spies")]
    Spies = 6,

    /// <summary>
    /// UnknownType is 7, not the highest value: eight more kinds, from Hero (8) to Worker (15),
    /// follow it, so it does not mark the end of the list.
    /// </summary>
    [ProtoEnum(Name = "UnknownType", Value = 7)]
    [XmlEnum("UnknownType")]
    UnknownType = 7,
    /// <summary>
    /// Named by the client (004), which handles them apart; no member above means the same.
    /// </summary>
    [ProtoEnum(Name = "Hero", Value = 8)]
    [XmlEnum("Hero")]
    Hero = 8,
    [ProtoEnum(Name = "Learner", Value = 9)]
    [XmlEnum("Learner")]
    Learner = 9,
    [ProtoEnum(Name = "Peasant", Value = 10)]
    [XmlEnum("Peasant")]
    Peasant = 10,
    [ProtoEnum(Name = "Thief", Value = 11)]
    [XmlEnum("Thief")]
    Thief = 11,
    [ProtoEnum(Name = "Transport", Value = 12)]
    [XmlEnum("Transport")]
    Transport = 12,
    [ProtoEnum(Name = "Trap", Value = 13)]
    [XmlEnum("Trap")]
    Trap = 13,
    /// <summary>
    /// Trap (13) and FooTraps (14) are separate members; FooTraps is written under that exact text
    /// in XML.
    /// </summary>
    [ProtoEnum(Name = "FooTraps", Value = 14)]
    [XmlEnum("FooTraps")]
    FooTraps = 14,
    /// <summary>
    /// Worker is the highest value at 15; a new kind takes 16.
    /// </summary>
    [ProtoEnum(Name = "Worker", Value = 15)]
    [XmlEnum("Worker")]
    Worker = 15,
  }
}
