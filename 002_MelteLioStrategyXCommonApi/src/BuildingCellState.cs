/*
 * Numbers building cell states 0 to 6 in declaration order for protobuf and by name for XML; the
 * trailing comma after VIP is valid C#.
 */
namespace MelteLio.StrategyX.Common.Api
{
  ///<summary><para qualifier="description">
  ///Состояние ячейки для билдингов</para></summary>
  [ProtoBuf.ProtoContractAttribute(Name = @"BuildingCellState")]
  [System.Xml.Serialization.XmlType(TypeName = "BuildingCellState")]
  public enum BuildingCellState
  {
    /// <summary>
    /// EmptyCell is 0, the default of an unset enum field, so a cell whose state was never set
    /// reads as empty.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"EmptyCell", Value = 0)]
    [System.Xml.Serialization.XmlEnum(@"EmptyCell")]
    EmptyCell = 0,
    [ProtoBuf.ProtoEnum(Name = @"Normal", Value = 1)]
    [System.Xml.Serialization.XmlEnum(@"Normal")]
    Normal = 1,
    [ProtoBuf.ProtoEnum(Name = @"Upgrading", Value = 2)]
    [System.Xml.Serialization.XmlEnum(@"Upgrading")]
    Upgrading = 2,
    [ProtoBuf.ProtoEnum(Name = @"Deconstructing", Value = 3)]
    [System.Xml.Serialization.XmlEnum(@"Deconstructing")]
    Deconstructing = 3,
    [ProtoBuf.ProtoEnum(Name = @"NotAvailable", Value = 4)]
    [System.Xml.Serialization.XmlEnum(@"NotAvailable")]
    NotAvailable = 4,
    /// <summary>
    /// Named by the client (004), which handles them apart; no member above means the same.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"Building", Value = 5)]
    [System.Xml.Serialization.XmlEnum(@"Building")]
    Building = 5,
    /// <summary>
    /// XML matches enum names case-sensitively, so only the exact text VIP reads back as this
    /// member.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"VIP", Value = 6)]
    [System.Xml.Serialization.XmlEnum(@"VIP")]
    VIP = 6,
  }
}
