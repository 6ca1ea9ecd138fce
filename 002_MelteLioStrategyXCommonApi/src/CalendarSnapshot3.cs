/*
 * Groups calendar data into four repeated fields. Three of them are lists of
 * LadderCalendarItemInstanceTupleSnap, and one is a list of LadderCalendarItem2Snap. Every list is
 * created empty, so decoding input that lacks one of the tags still leaves a usable empty list.
 * Since Archived, Active and Upcoming share one element type, a tuple's category is known only by
 * which tag it was written under.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"CalendarSnapshot3")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "CalendarSnapshot3")]
    public class CalendarSnapshot3 : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Repeated field tag 1. Each element is written as its own length-prefixed sub-message,
        /// and elements keep their list order.
        /// </summary>
        private List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> _Archived = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap>();

        /// <summary>
        /// Repeated fields have no IsRequired. An empty list writes nothing at all, and reading it
        /// back gives an empty list, not null.
        /// </summary>
        [ProtoMember(1, Name = @"Archived", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Archived", Order = 1)]
        public List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> Archived
        {
            get
            {
                return _Archived;
            }

            set
            {
                _Archived = value;
            }
        }

        /// <summary>
        /// Same element type as Archived. Moving a tuple between the lists changes only the tag it
        /// is written under.
        /// </summary>
        private List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> _Active = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap>();

        [ProtoMember(2, Name = @"Active", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Active", Order = 2)]
        public List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> Active
        {
            get
            {
                return _Active;
            }

            set
            {
                _Active = value;
            }
        }

        /// <summary>
        /// Tag 3 for the third category. Decoding appends into the list the getter returns, so
        /// reusing an instance that is already filled would stack elements.
        /// </summary>
        private List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> _Upcoming = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap>();

        [ProtoMember(3, Name = @"Upcoming", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Upcoming", Order = 3)]
        public List<MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceTupleSnap> Upcoming
        {
            get
            {
                return _Upcoming;
            }

            set
            {
                _Upcoming = value;
            }
        }

        /// <summary>
        /// Holds LadderCalendarItem2Snap, which has no separate instance wrapper, under tag 4.
        /// </summary>
        private List<MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap> _FutureEvents = new List<MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap>();

        [ProtoMember(4, Name = @"FutureEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("FutureEvents", Order = 4)]
        public List<MelteLio.StrategyX.Common.Api.LadderCalendarItem2Snap> FutureEvents
        {
            get
            {
                return _FutureEvents;
            }

            set
            {
                _FutureEvents = value;
            }
        }
        /// <summary>
        /// Extension storage for fields that a future contract might add after tag 4.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
