namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  /// <summary>
  /// UndefinedAction is zero and is the value read when no event type is sent.
  /// </summary>
  [XmlType(TypeName = "SatelliteEventType")]
  [ProtoContract(Name = "SatelliteEventType")]
  public enum SatelliteEventType
  {
    [XmlEnum("UndefinedAction")] [ProtoEnum(Name = "UndefinedAction", Value = 0)] UndefinedAction = 0,
    [XmlEnum("Tribute")] [ProtoEnum(Name = "Tribute", Value = 1)] Tribute = 1,
    [XmlEnum("Trade")] [ProtoEnum(Name = "Trade", Value = 2)] Trade = 2,
    [XmlEnum("Dilemma")] [ProtoEnum(Name = "Dilemma", Value = 3)] Dilemma = 3,
    [XmlEnum("Uprising")] [ProtoEnum(Name = "Uprising", Value = 4)] Uprising = 4,
    /// <summary>
    /// Named by the client (004), which handles them apart; no member above means the same.
    /// </summary>
    [XmlEnum("Espionage")] [ProtoEnum(Name = "Espionage", Value = 5)] Espionage = 5,
  }
}
