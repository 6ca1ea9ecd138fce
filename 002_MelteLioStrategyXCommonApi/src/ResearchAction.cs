/*
 * Names three research transitions, numbered 1 to 3 alike in C#, XML and protobuf; 0 has no
 * member, so an unset value matches none of them.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "ResearchAction")]
  [ProtoContract(Name = @"ResearchAction")]
  public enum ResearchAction
  {
    [XmlEnum("ResearchStarted")] [ProtoEnum(Name = @"ResearchStarted", Value = 1)] ResearchStarted = 1,
    [XmlEnum("ResearchFinished")] [ProtoEnum(Name = @"ResearchFinished", Value = 2)] ResearchFinished = 2,
    [XmlEnum("ResearchCancelled")] [ProtoEnum(Name = @"ResearchCancelled", Value = 3)] ResearchCancelled = 3
  }
}
