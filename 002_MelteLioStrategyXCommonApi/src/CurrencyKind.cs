/*
 * Numbers currency kinds 1 to 5 for protobuf-net and XmlSerializer with no member at 0; USD and
 * RUB are named with ISO 4217 codes, while members 3 to 5 use other names.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"CurrencyKind")]
  [XmlType(TypeName = "CurrencyKind")]
  public enum CurrencyKind
  {
    [ProtoEnum(Name = "USD", Value = 1)]
    [XmlEnum("USD")]
    USD = 1,

    [ProtoEnum(Name = "RUB", Value = 2)]
    [XmlEnum("RUB")]
    RUB = 2,

    [ProtoEnum(Name = "VKVotes", Value = 3)]
    [XmlEnum("VKVotes")]
    VKVotes = 3,

    [ProtoEnum(Name = "OKCurrency", Value = 4)]
    [XmlEnum("OKCurrency")]
    OKCurrency = 4,

    [ProtoEnum(Name = "MailikiCurrency", Value = 5)]
    [XmlEnum("MailikiCurrency")]
    MailikiCurrency = 5,

  }
}
