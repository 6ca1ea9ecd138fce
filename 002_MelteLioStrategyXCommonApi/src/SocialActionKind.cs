/*
 * Two social account actions, Link as 1 and Restore as 2, with the same names in XML and protobuf.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using ProtoBuf;
  using System.Xml.Serialization;

  [XmlType(TypeName = "SocialActionKind")]
  [ProtoContract(Name = @"SocialActionKind")]
  public enum SocialActionKind
  {
    [XmlEnum("Link")] [ProtoEnum(Name = @"Link", Value = 1)] Link = 1,
    [XmlEnum("Restore")] [ProtoEnum(Name = @"Restore", Value = 2)] Restore = 2
  }
}
