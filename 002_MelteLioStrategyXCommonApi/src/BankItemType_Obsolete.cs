/*
 * Numbers two bank item kinds, Bundle as 1 and GoldPack as 2, for protobuf, and names them for
 * XML; no member has 0.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [ProtoBuf.ProtoContractAttribute(Name = @"BankItemType_Obsolete")]
  [System.Xml.Serialization.XmlType(TypeName = "BankItemType_Obsolete")]
  public enum BankItemType_Obsolete
  {
    [ProtoBuf.ProtoEnum(Name = @"Bundle", Value = 1)]
    [System.Xml.Serialization.XmlEnum(@"Bundle")]
    Bundle = 1,
    [ProtoBuf.ProtoEnum(Name = @"GoldPack", Value = 2)]
    [System.Xml.Serialization.XmlEnum(@"GoldPack")]
    GoldPack = 2
  }
}
