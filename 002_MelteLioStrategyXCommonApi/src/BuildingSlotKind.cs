/*
 * Lists the three kinds of building slot with matching protobuf-net and XmlSerializer names and
 * numbers; UniqueSlot is 0, so an unassigned BuildingSlotKind reads as UniqueSlot.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [ProtoContract(Name=@"BuildingSlotKind")]
  [XmlType(TypeName = "BuildingSlotKind")]
  public enum BuildingSlotKind
  {
        [ProtoEnum(Name = "UniqueSlot", Value = 0)]
        [XmlEnum("UniqueSlot")]
        UniqueSlot = 0,

        [ProtoEnum(Name = "InsideCitadel", Value = 1)]
        [XmlEnum("InsideCitadel")]
        InsideCitadel = 1,

        [ProtoEnum(Name = "OusideCitadel", Value = 2)]
        [XmlEnum("OusideCitadel")]
        OusideCitadel = 2,  
  }
  
}
