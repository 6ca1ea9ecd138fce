/*
 * Describes one ladder calendar item instance as a ProtoGuid, a LadderId and three longs, all five
 * required. It is wrapped by LadderCalendarItemInstanceTupleSnap inside the CalendarSnapshot3
 * lists. Its tags and types match CalendarItemInstanceSnap one for one, so either contract can
 * decode the other's bytes.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"LadderCalendarItemInstanceSnap")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LadderCalendarItemInstanceSnap")]
    public class LadderCalendarItemInstanceSnap : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 ProtoGuid. The enclosing tuple also carries a Guid, and nothing here makes the two
        /// equal.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.ProtoGuid _Guid;

        [ProtoMember(1, IsRequired = true, Name = @"Guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Guid", Order = 1)]
        public MelteLio.StrategyX.Common.Api.ProtoGuid Guid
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
        /// A LadderId sub-message at tag 2.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.LadderId _Id;

        [ProtoMember(2, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Id", Order = 2)]
        public MelteLio.StrategyX.Common.Api.LadderId Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }
        /// <summary>
        /// A raw long at tag 3, varint-encoded. Negative values are allowed and take ten bytes.
        /// </summary>
        private long _Duration;

        [ProtoMember(3, IsRequired = true, Name = @"Duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("Duration", Order = 3)]
        public long Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                _Duration = value;
            }
        }
        /// <summary>
        /// Stored separately from Duration, with no check between them.
        /// </summary>
        private long _ArchiveDuration;

        [ProtoMember(4, IsRequired = true, Name = @"ArchiveDuration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("ArchiveDuration", Order = 4)]
        public long ArchiveDuration
        {
            get
            {
                return _ArchiveDuration;
            }
            set
            {
                _ArchiveDuration = value;
            }
        }
        /// <summary>
        /// The start time goes at tag 5, after the durations, matching the field order of
        /// CalendarItemInstanceSnap.
        /// </summary>
        private long _StartTimeUtc;

        [ProtoMember(5, IsRequired = true, Name = @"StartTimeUtc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("StartTimeUtc", Order = 5)]
        public long StartTimeUtc
        {
            get
            {
                return _StartTimeUtc;
            }

            set
            {
                _StartTimeUtc = value;
            }
        }
        /// <summary>
        /// Keeps unknown fields, so data from a wider contract is not lost on re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
