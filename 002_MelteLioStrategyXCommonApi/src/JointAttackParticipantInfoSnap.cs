/*
 * Snapshots one participant in a joint attack. It holds the shared attack id, the participant's
 * own march id, its army state, its arrival timer and optional hero info. Instances are carried in
 * JointAttackInfoSnapshot.Participants. Four fields are required, and the hero info at tag 5 may
 * be absent or null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"JointAttackParticipantInfoSnap")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "JointAttackParticipantInfoSnap")]
    public class JointAttackParticipantInfoSnap : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeats the parent attack's MarchId, so a participant snapshot can be matched to its
        /// attack even when read outside the parent list.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.MarchId _JointAttackId;

        [ProtoMember(1, IsRequired = true, Name = @"JointAttackId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("JointAttackId", Order = 1)]
        public MelteLio.StrategyX.Common.Api.MarchId JointAttackId
        {
            get
            {
                return _JointAttackId;
            }

            set
            {
                _JointAttackId = value;
            }
        }
        /// <summary>
        /// Uses the same MarchId type as JointAttackId but under tag 2. The two values are
        /// independent fields.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.MarchId _ParticipantMarchId;

        [ProtoMember(2, IsRequired = true, Name = @"ParticipantMarchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("ParticipantMarchId", Order = 2)]
        public MelteLio.StrategyX.Common.Api.MarchId ParticipantMarchId
        {
            get
            {
                return _ParticipantMarchId;
            }

            set
            {
                _ParticipantMarchId = value;
            }
        }
        /// <summary>
        /// An ArmyState sub-message written length-prefixed under tag 3.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.ArmyState _ParticipantArmy;

        [ProtoMember(3, IsRequired = true, Name = @"ParticipantArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("ParticipantArmy", Order = 3)]
        public MelteLio.StrategyX.Common.Api.ArmyState ParticipantArmy
        {
            get
            {
                return _ParticipantArmy;
            }

            set
            {
                _ParticipantArmy = value;
            }
        }
        /// <summary>
        /// Reuses SharedTimerInfo, the type of the parent's TimerInfo, but each participant carries
        /// its own instance.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.SharedTimerInfo _ArrivalTiming;

        [ProtoMember(4, IsRequired = true, Name = @"ArrivalTiming", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("ArrivalTiming", Order = 4)]
        public MelteLio.StrategyX.Common.Api.SharedTimerInfo ArrivalTiming
        {
            get
            {
                return _ArrivalTiming;
            }

            set
            {
                _ArrivalTiming = value;
            }
        }
        /// <summary>
        /// Optional. A null value is skipped on write, and a missing tag 5 on read leaves null, so
        /// callers must handle null.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.HeroInfo _ParticipantHeroInfo = null;

        /// <summary>
        /// DefaultValue(null) is what lets protobuf-net treat null as the default and omit the
        /// field.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"ParticipantHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("ParticipantHeroInfo", Order = 5)]
        public MelteLio.StrategyX.Common.Api.HeroInfo ParticipantHeroInfo
        {
            get
            {
                return _ParticipantHeroInfo;
            }

            set
            {
                _ParticipantHeroInfo = value;
            }
        }
        /// <summary>
        /// Holds fields with unrecognized tags so they survive a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
