/*
 * Serializes the winning side of a battle as 1 or 2 in protobuf and by name in XML; with no member
 * at 0, a default value names neither side.
 */
namespace MelteLio.StrategyX.Common.Api
{
  ///<summary><para qualifier="description">
  ///Результат боя: победил атакующий или защитник</para></summary>
  [ProtoBuf.ProtoContractAttribute(Name = @"BattleResult")]
  [System.Xml.Serialization.XmlType(TypeName = "BattleResult")]
  public enum BattleResult
  {
    [ProtoBuf.ProtoEnum(Name = @"AttackerWon", Value = 1)]
    [System.Xml.Serialization.XmlEnum(@"AttackerWon")]
    AttackerWon = 1,
    [ProtoBuf.ProtoEnum(Name = @"DefenderWon", Value = 2)]
    [System.Xml.Serialization.XmlEnum(@"DefenderWon")]
    DefenderWon = 2
  }
}
