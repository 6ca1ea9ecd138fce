/*
 * Gives the two chat blame kinds, ForModerator as 1 and ForSupport as 2, the same names in
 * protobuf-net and XML; 0 is unnamed.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"ChatBlameKind")]
  [XmlType(TypeName = "ChatBlameKind")]
  public enum ChatBlameKind
  {
    [ProtoEnum(Name = "ForModerator", Value = 1)]
    [XmlEnum("ForModerator")]
    ForModerator = 1,

    [ProtoEnum(Name = "ForSupport", Value = 2)]
    [XmlEnum("ForSupport")]
    ForSupport = 2,
  };
}
