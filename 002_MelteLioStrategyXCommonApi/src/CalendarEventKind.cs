/*
 * Numbers calendar event kinds 1 through 10 and gives them the same names in protobuf-net and
 * XmlSerializer.
 */
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name=@"CalendarEventKind")]
    [XmlType(TypeName = "CalendarEventKind")]
    public enum CalendarEventKind
    {
        
        /// <summary>
        /// No member has the value 0, so default(CalendarEventKind) names no member; XmlSerializer
        /// cannot write such a value, so a field of this type needs one of the listed values before
        /// it is serialized as XML.
        /// </summary>
        [ProtoEnum(Name=@"Ladder", Value=1)]
        [XmlEnum("Ladder")]
        Ladder = 1,
        
        [ProtoEnum(Name=@"KingdomEvent", Value=2)]
        [XmlEnum("KingdomEvent")]
        KingdomEvent = 2,

        [ProtoEnum(Name = @"Monsters", Value = 3)]
        [XmlEnum("Monsters")]
        Monsters = 3,

        [ProtoEnum(Name = @"News", Value = 4)]
        [XmlEnum("News")]
        News = 4,

        [ProtoEnum(Name = @"AllianceHallCycle", Value = 5)]
        [XmlEnum("AllianceHallCycle")]
        AllianceHallCycle = 5,

        /// <summary>
        /// Reserved2 to Reserved5 hold the values 6 to 9, so ShieldFree comes after them at 10.
        /// </summary>
        [ProtoEnum(Name = @"Reserved2", Value = 6)]
        [XmlEnum("Reserved2")]
        Reserved2 = 6,

        [ProtoEnum(Name = @"Reserved3", Value = 7)]
        [XmlEnum("Reserved3")]
        Reserved3 = 7,

        [ProtoEnum(Name = @"Reserved4", Value = 8)]
        [XmlEnum("Reserved4")]
        Reserved4 = 8,

        [ProtoEnum(Name = @"Reserved5", Value = 9)]
        [XmlEnum("Reserved5")]
        Reserved5 = 9,

        /// <summary>
        /// Named by the client (004), which handles it apart; no member above means the same.
        /// </summary>
        [ProtoEnum(Name = @"ShieldFree", Value = 10)]
        [XmlEnum("ShieldFree")]
        ShieldFree = 10,
    }
}
