/*
 * Carries a request to register an upcoming ladder: the ladder descriptor id and three UTC tick
 * timestamps for start, finish and removal. Every field is required, so protobuf-net emits all
 * four even when a timestamp is zero. The class itself does not check that start comes before
 * finish or that finish comes before removal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"Cheaty_RegisterUpcomingLadderMsg")]
    [XmlType(TypeName = "Cheaty_RegisterUpcomingLadderMsg")]
    public class Cheaty_RegisterUpcomingLadderMsg : global::ProtoBuf.IExtensible
    {
        private LadderDescriptorId _LadderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LadderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "LadderId", Order = 1)]
        public LadderDescriptorId LadderId
        {
            get { return _LadderId; }
            set { _LadderId = value; }
        }
        private long _UTCStartTicks;
        /// <summary>
        /// TwosComplement writes the long as a raw varint rather than zigzag-encoding it, so a
        /// negative tick count would take the full ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"UTCStartTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "UTCStartTicks", Order = 2)]
        public long UTCStartTicks
        {
            get { return _UTCStartTicks; }
            set { _UTCStartTicks = value; }
        }
        private long _UTCFinishTicks;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"UTCFinishTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "UTCFinishTicks", Order = 3)]
        public long UTCFinishTicks
        {
            get { return _UTCFinishTicks; }
            set { _UTCFinishTicks = value; }
        }
        private long _UTCRemoveTicks;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"UTCRemoveTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "UTCRemoveTicks", Order = 4)]
        public long UTCRemoveTicks
        {
            get { return _UTCRemoveTicks; }
            set { _UTCRemoveTicks = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same unknown-field store as the other contracts, so fields from a newer sender are kept
        /// on a round trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
