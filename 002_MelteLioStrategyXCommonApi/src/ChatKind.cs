/*
 * Numbers the three chat kinds 0 to 2 for protobuf-net and XmlSerializer; Private is 0, so an
 * unassigned ChatKind reads as Private.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"ChatKind")]
  [XmlType(TypeName = "ChatKind")]
  public enum ChatKind
  {
    [ProtoEnum(Name = "Private", Value = 0)]
    [XmlEnum("Private")]
    Private = 0,

    [ProtoEnum(Name = "Kingdom", Value = 1)]
    [XmlEnum("Kingdom")]
    Kingdom = 1,

    [ProtoEnum(Name = "Alliance", Value = 2)]
    [XmlEnum("Alliance")]
    Alliance = 2,
  };
}
