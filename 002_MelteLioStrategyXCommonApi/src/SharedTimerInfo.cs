/*
 * Serializable timer record with a start tick, a finish tick and a count of boost seconds,
 * implementing ITimerInfo. It can be built from raw longs, from LocalTicks, from a TimerInfo or by
 * copying another instance, and all paths store the three values unchanged.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"SharedTimerInfo")]
    [Serializable, XmlType(TypeName = "SharedTimerInfo")]
    public class SharedTimerInfo : ITimerInfo, IExtensible
    {
        private long _StartTime;

        private long _FinishTime;

        private ulong _BoostSeconds;

        private IExtension extensionObject;

        public SharedTimerInfo(long startTime, long finishTime, ulong boostSeconds)
        {
            _StartTime = startTime;
            _FinishTime = finishTime;
            // Assigned through the property rather than the field; the setter stores the value
            // unchanged, so the result is the same.
            BoostSeconds = boostSeconds;
        }

        /// <summary>
        /// Unwraps each LocalTicks to its Ticks value and forwards to the long-based constructor.
        /// </summary>
        public SharedTimerInfo(LocalTicks startTime, LocalTicks finishTime, ulong boostSeconds)
            :this (startTime.Ticks, finishTime.Ticks, boostSeconds)
        {
        }
        
        public static SharedTimerInfo FromTimerInfo(TimerInfo info)
        {
            // Maps null to null so callers can convert an absent timer without their own check.
            if (info == null)
                return null;
            return new SharedTimerInfo(info.StartTime, info.FinishTime, info.BoostSeconds);
        }

        /// <summary>
        /// Copies the three values field by field; the extension object is not copied, so unknown
        /// protobuf fields held by other are not carried over.
        /// </summary>
        public SharedTimerInfo(SharedTimerInfo other)
        {
            _StartTime = other._StartTime;
            _FinishTime = other._FinishTime;
            _BoostSeconds = other._BoostSeconds;
        }

        public SharedTimerInfo()
        {
        }

        /// <summary>
        /// Required like the other two members, so protobuf-net writes it even when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"StartTime", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("StartTime", Order = 1)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"FinishTime", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("FinishTime", Order = 2)]
        public long FinishTime
        {
            get { return _FinishTime; }
            set { _FinishTime = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"BoostSeconds", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("BoostSeconds", Order = 3)]
        public ulong BoostSeconds
        {
            get { return _BoostSeconds; }
            set { _BoostSeconds = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
