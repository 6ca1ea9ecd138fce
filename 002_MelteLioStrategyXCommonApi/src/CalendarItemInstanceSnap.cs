/*
 * Describes one calendar item instance as five required fields: a ProtoGuid, a LadderId and three
 * longs. Its tag numbers and field types match LadderCalendarItemInstanceSnap exactly. Since
 * protobuf does not write contract names, bytes written from either class decode as the other.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"CalendarItemInstanceSnap")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "CalendarItemInstanceSnap")]
    public class CalendarItemInstanceSnap : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is a length-prefixed ProtoGuid sub-message.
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
        /// Holds a LadderId under the short name Id. The element name "Id" is what appears in XML.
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
        /// Tag 3 is a raw long, written as a two's-complement varint. This class does no unit
        /// conversion or range check.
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
        /// An independent long at tag 4. Nothing here ties it to Duration.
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
        /// The start time comes after the durations at tag 5, unlike CalendarItemData, where the
        /// start is tag 2. The two layouts cannot decode each other.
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
        /// Extension storage for unknown tags, created lazily on the first write request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Keeps fields with unrecognized tags through a decode and re-encode round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
