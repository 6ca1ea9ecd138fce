/*
 * Defines a single protobuf-net and XmlSerializer contract for one calendar entry. It holds a
 * kind, start and duration values, event, ladder and descriptor identifiers, a list of actions and
 * a few integer fields. Both serializers are driven only by the attributes, so the tag numbers and
 * element names are the real interface. Changing a tag, the type behind a tag or an element name
 * breaks data already stored or sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// The contract name and XmlType name are both fixed to the class name, so renaming the class
    /// leaves the serialized form unchanged.
    /// </summary>
    [ProtoContract(Name = @"CalendarItemData")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "CalendarItemData")]
    public class CalendarItemData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The enum goes on the wire as a varint of its underlying integer value, so reordering or
        /// renumbering enum members changes what stored data means.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.CalendarEventKind _Kind;

        [ProtoMember(1, IsRequired = true, Name = @"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Kind", Order = 1)]
        public MelteLio.StrategyX.Common.Api.CalendarEventKind Kind
        {
            get
            {
                return _Kind;
            }

            set
            {
                _Kind = value;
            }
        }
        /// <summary>
        /// Stored as a plain long, written as a two's-complement varint. A negative value costs ten
        /// bytes on the wire, while small positive values stay short.
        /// </summary>
        private long _StartTimeUtcTicks;

        [ProtoMember(2, IsRequired = true, Name = @"StartTimeUtcTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("StartTimeUtcTicks", Order = 2)]
        public long StartTimeUtcTicks
        {
            get
            {
                return _StartTimeUtcTicks;
            }

            set
            {
                _StartTimeUtcTicks = value;
            }
        }
        /// <summary>
        /// Kept as a raw long like StartTimeUtcTicks. No conversion happens here, so callers must
        /// agree on the unit.
        /// </summary>
        private long _DurationTicks;

        [ProtoMember(3, IsRequired = true, Name = @"DurationTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("DurationTicks", Order = 3)]
        public long DurationTicks
        {
            get
            {
                return _DurationTicks;
            }

            set
            {
                _DurationTicks = value;
            }
        }
        /// <summary>
        /// Strings are written length-delimited as UTF-8. The setter accepts null, and this class
        /// does no validation.
        /// </summary>
        private string _KingdomEventId;

        [ProtoMember(4, IsRequired = true, Name = @"KingdomEventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("KingdomEventId", Order = 4)]
        public string KingdomEventId
        {
            get
            {
                return _KingdomEventId;
            }

            set
            {
                _KingdomEventId = value;
            }
        }
        /// <summary>
        /// The spelling also appears in the XmlElement name, so XML documents depend on it just as
        /// much as protobuf bytes do.
        /// </summary>
        private KingdomEventDescriptor _KingdomEventDerscriptor;

        /// <summary>
        /// ok, too late to rename, it would breake binary compatibility
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"KingdomEventDerscriptor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("KingdomEventDerscriptor", Order = 5)]
        public KingdomEventDescriptor KingdomEventDerscriptor
        {
            get
            {
                return _KingdomEventDerscriptor;
            }

            set
            {
                _KingdomEventDerscriptor = value;
            }
        }
        /// <summary>
        /// A nested contract written as a length-prefixed sub-message under tag 6.
        /// </summary>
        private LadderId _LadderId;

        [ProtoMember(6, IsRequired = true, Name = @"LadderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("LadderId", Order = 6)]
        public LadderId LadderId
        {
            get
            {
                return _LadderId;
            }

            set
            {
                _LadderId = value;
            }
        }
        private int _MonsterKindId;

        [ProtoMember(7, IsRequired = true, Name = @"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("MonsterKindId", Order = 7)]
        public int MonsterKindId
        {
            get
            {
                return _MonsterKindId;
            }

            set
            {
                _MonsterKindId = value;
            }
        }

        /// <summary>
        /// The list starts out empty rather than null. protobuf-net adds decoded items into the
        /// list the getter returns, so when input has no tag 13 the result is still an empty list.
        /// </summary>
        private List<CalendarActionData> _Actions = new List<CalendarActionData>();

        /// <summary>
        /// Declared between tags 7 and 8, but the tag number sets its wire identity, not its
        /// position. XmlSerializer sorts by Order, so this element comes last in XML output, after
        /// Order 12.
        /// </summary>
        [ProtoMember(13, Name = @"Actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Actions", Order = 13)]
        public List<CalendarActionData> Actions
        {
            get
            {
                return _Actions;
            }

            set
            {
                _Actions = value;
            }
        }
        private long _ArchiveDurationTicks;

        /// <summary>
        /// Tag 8 follows tag 7, so the gap left at 13 has no effect on decoding.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"ArchiveDurationTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("ArchiveDurationTicks", Order = 8)]
        public long ArchiveDurationTicks
        {
            get
            {
                return _ArchiveDurationTicks;
            }

            set
            {
                _ArchiveDurationTicks = value;
            }
        }
        /// <summary>
        /// Sits under tag 9 beside LadderId at tag 6, so one entry carries both identifiers
        /// independently.
        /// </summary>
        private LadderDescriptorId _DescriptorIdOfLadder;

        [ProtoMember(9, IsRequired = true, Name = @"DescriptorIdOfLadder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("DescriptorIdOfLadder", Order = 9)]
        public LadderDescriptorId DescriptorIdOfLadder
        {
            get
            {
                return _DescriptorIdOfLadder;
            }

            set
            {
                _DescriptorIdOfLadder = value;
            }
        }
        /// <summary>
        /// The Guid is carried as the ProtoGuid contract, not as System.Guid, so its wire layout is
        /// whatever ProtoGuid declares.
        /// </summary>
        private ProtoGuid _Guid;

        [ProtoMember(10, IsRequired = true, Name = @"Guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Guid", Order = 10)]
        public ProtoGuid Guid
        {
            get
            {
                return _Guid;
            }

            set
            {
                _Guid = value;
            }
        }
        /// <summary>
        /// Stored apart from DurationTicks. Nothing in this class keeps the two values consistent
        /// with each other.
        /// </summary>
        private int _DurationDays;

        [ProtoMember(11, IsRequired = true, Name = @"DurationDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("DurationDays", Order = 11)]
        public int DurationDays
        {
            get
            {
                return _DurationDays;
            }

            set
            {
                _DurationDays = value;
            }
        }
        /// <summary>
        /// A plain int with no enum behind it. Any integer round-trips unchanged.
        /// </summary>
        private int _CurrentAllianceHallState;

        [ProtoMember(12, IsRequired = true, Name = @"CurrentAllianceHallState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("CurrentAllianceHallState", Order = 12)]
        public int CurrentAllianceHallState
        {
            get
            {
                return _CurrentAllianceHallState;
            }

            set
            {
                _CurrentAllianceHallState = value;
            }
        }
        /// <summary>
        /// Starts null. It is filled only when protobuf-net requests the extension object with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// protobuf-net uses this to store fields whose tags the contract does not declare, so
        /// re-serializing keeps them and does not drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
