/*
 * Describes a future calendar item as a ladder descriptor id, a start time, two durations and a
 * ProtoGuid, all five of them required. It sits in CalendarSnapshot3.FutureEvents. Unlike the
 * instance snapshots, it refers to a LadderDescriptorId rather than a LadderId. Its tags put the
 * start time at 2 and the guid at 5, so its bytes are not interchangeable with
 * LadderCalendarItemInstanceSnap.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"LadderCalendarItem2Snap")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LadderCalendarItem2Snap")]
    public class LadderCalendarItem2Snap : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 holds a LadderDescriptorId, the same type as
        /// CalendarItemData.DescriptorIdOfLadder.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.LadderDescriptorId _Descriptor;

        [ProtoMember(1, IsRequired = true, Name = @"Descriptor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Descriptor", Order = 1)]
        public MelteLio.StrategyX.Common.Api.LadderDescriptorId Descriptor
        {
            get
            {
                return _Descriptor;
            }

            set
            {
                _Descriptor = value;
            }
        }
        /// <summary>
        /// A long written as a two's-complement varint. A value such as 0 still takes a byte,
        /// because the field is required.
        /// </summary>
        private long _StartTimeUtc;

        [ProtoMember(2, IsRequired = true, Name = @"StartTimeUtc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("StartTimeUtc", Order = 2)]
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
        /// A raw long. No unit or sign check is made here.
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
        /// Independent of Duration. The class does not relate the two values or keep them ordered.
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
        /// The guid is last here, at tag 5, while the instance snapshots put it first, at tag 1.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.ProtoGuid _Guid;

        [ProtoMember(5, IsRequired = true, Name = @"Guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Guid", Order = 5)]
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
        /// Extension storage for tags this contract does not declare, created only when
        /// protobuf-net asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
