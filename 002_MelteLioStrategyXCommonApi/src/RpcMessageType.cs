/*
 * Tags an RPC message as a call, a response or a notification, numbered 1 to 3 in C#, XML and
 * protobuf; 0 is not a member.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "RpcMessageType")]
  [ProtoContract(Name = @"RpcMessageType")]
  public enum RpcMessageType
  {
    [XmlEnum("Call")] [ProtoEnum(Name = @"Call", Value = 1)] Call = 1,
    [XmlEnum("Response")] [ProtoEnum(Name = @"Response", Value = 2)] Response = 2,
    [XmlEnum("Notification")] [ProtoEnum(Name = @"Notification", Value = 3)] Notification = 3
  }
}
