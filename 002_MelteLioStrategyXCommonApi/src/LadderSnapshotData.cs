/*
 * Carries one ladder's timing snapshot as a plain serializable record: a ladder id, an int time
 * kind and three tick values, with matching protobuf-net and XmlSerializer attributes on each
 * property. Either the five-argument constructor fills every field, or a serializer uses the
 * parameterless constructor and then the setters.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Each ProtoMember marked IsRequired is written even when it holds its default value, and the
    /// XmlElement Order values keep the XML element sequence the same as the protobuf tag sequence.
    /// </summary>
    [ProtoContract(Name = @"LadderSnapshotData")]
    [Serializable, XmlType(TypeName = "LadderSnapshotData")]
    public class LadderSnapshotData : IExtensible
    {
        private LadderId _LadderId;

        private int _TimeKind;

        /// <summary>
        /// Kept as a raw tick count with no conversion or check, like the two tick fields below, so
        /// their meaning rests with the code that fills them.
        /// </summary>
        private long _UTCStartTicks;

        private long _FinishInTicks;

        private long _RemoveInTicks;

        private IExtension extensionObject;

        public LadderSnapshotData(LadderId ladderId, int timeKind, long utcStartTicks, long finishInTicks, long removeInTicks)
        {
            _LadderId = ladderId;
            _TimeKind = timeKind;
            _UTCStartTicks = utcStartTicks;
            _FinishInTicks = finishInTicks;
            _RemoveInTicks = removeInTicks;
        }

        /// <summary>
        /// Needed by protobuf-net and XmlSerializer, which create the object first and then assign
        /// each property.
        /// </summary>
        public LadderSnapshotData()
        {
        }

        [ProtoMember(1, IsRequired = true, Name = @"LadderId", DataFormat = DataFormat.Default)]
        [XmlElement("LadderId", Order = 1)]
        public LadderId LadderId
        {
            get { return _LadderId; }
            set { _LadderId = value; }
        }
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value takes ten bytes on the wire;
        /// the three tick properties use the same format.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"TimeKind", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("TimeKind", Order = 2)]
        public int TimeKind
        {
            get { return _TimeKind; }
            set { _TimeKind = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"UTCStartTicks", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("UTCStartTicks", Order = 3)]
        public long UTCStartTicks
        {
            get { return _UTCStartTicks; }
            set { _UTCStartTicks = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"FinishInTicks", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("FinishInTicks", Order = 4)]
        public long FinishInTicks
        {
            get { return _FinishInTicks; }
            set { _FinishInTicks = value; }
        }
        [ProtoMember(5, IsRequired = true, Name = @"RemoveInTicks", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("RemoveInTicks", Order = 5)]
        public long RemoveInTicks
        {
            get { return _RemoveInTicks; }
            set { _RemoveInTicks = value; }
        }

        /// <summary>
        /// Lets protobuf-net keep fields it does not recognise, so a read-then-write round trip
        /// preserves them; the extension object is created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
