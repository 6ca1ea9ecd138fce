/*
 * Numbers chat roles 0 to 4 for protobuf-net and XmlSerializer under matching names.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name = @"ChatRoleKind")]
  [XmlType(TypeName = "ChatRoleKind")]
  public enum ChatRoleKind
  {
    [ProtoEnum(Name = "Regular", Value = 0)]
    [XmlEnum("Regular")]
    Regular = 0,

    [ProtoEnum(Name = "Moderator", Value = 1)]
    [XmlEnum("Moderator")]
    Moderator = 1,

    [ProtoEnum(Name = "Banned", Value = 2)]
    [XmlEnum("Banned")]
    Banned = 2,

    [ProtoEnum(Name = "Warned", Value = 3)]
    [XmlEnum("Warned")]
    Warned = 3,

    /// <summary>
    /// NotDefined is 4, not 0, so an unassigned ChatRoleKind reads as Regular rather than
    /// NotDefined.
    /// </summary>
    [ProtoEnum(Name = "NotDefined", Value = 4)]
    [XmlEnum("NotDefined")]
    NotDefined = 4,
  };
}
