/*
 * Numbers building actions 0 to 5 in declaration order, from Init through Started and Builded to
 * DeconstructStarted, Destroyed and Cancelled; protobuf writes the numbers and XML the names, so
 * neither may change.
 */
namespace MelteLio.StrategyX.Common.Api
{
  ///<summary><para qualifier="description">
  ///Действия которые могут быть у конкретного билдинга</para></summary>
  [ProtoBuf.ProtoContractAttribute(Name = @"BuildAction")]
  [System.Xml.Serialization.XmlType(TypeName = "BuildAction")]
  public enum BuildAction
  {
    /// <summary>
    /// Init is 0, the default of an unset enum field, so a building with no action set reads as
    /// Init.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"Init", Value = 0)]
    [System.Xml.Serialization.XmlEnum(@"Init")]
    Init = 0,
    [ProtoBuf.ProtoEnum(Name = @"Started", Value = 1)]
    [System.Xml.Serialization.XmlEnum(@"Started")]
    Started = 1,
    [ProtoBuf.ProtoEnum(Name = @"Builded", Value = 2)]
    [System.Xml.Serialization.XmlEnum(@"Builded")]
    Builded = 2,
    [ProtoBuf.ProtoEnum(Name = @"DeconstructStarted", Value = 3)]
    [System.Xml.Serialization.XmlEnum(@"DeconstructStarted")]
    DeconstructStarted = 3,
    [ProtoBuf.ProtoEnum(Name = @"Destroyed", Value = 4)]
    [System.Xml.Serialization.XmlEnum(@"Destroyed")]
    Destroyed = 4,
    [ProtoBuf.ProtoEnum(Name = @"Cancelled", Value = 5)]
    [System.Xml.Serialization.XmlEnum(@"Cancelled")]
    Cancelled = 5
  }
}
