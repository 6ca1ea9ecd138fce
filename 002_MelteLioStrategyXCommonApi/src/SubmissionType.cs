/*
 * Marks a submission as Incoming (1) or Sent (2), with the same numbers on the protobuf wire; no
 * member is 0.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "SubmissionType")]
  [ProtoContract(Name = @"SubmissionType")]
  public enum SubmissionType
  {
    [XmlEnum("Incoming")] [ProtoEnum(Name = @"Incoming", Value = 1)] Incoming = 1,
    [XmlEnum("Sent")] [ProtoEnum(Name = @"Sent", Value = 2)] Sent = 2
  }
}
