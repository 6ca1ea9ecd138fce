/*
 * Snapshots one joint attack. It carries its id, the initiating user, a list of participant
 * snapshots, capacity limits, shared timer info, a state enum and two optional target identifiers.
 * Tags 1–6 are required. Tags 7–9 are optional and were added with null or zero initializers, so
 * input that lacks them still decodes, and those members keep their defaults. The property order
 * does not follow the tags, because MaxTroopsAmount (tag 9) is declared before TimerInfo (tag 5).
 * XmlSerializer and protobuf-net both go by Order and tag number, not by declaration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"JointAttackInfoSnapshot")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "JointAttackInfoSnapshot")]
    public class JointAttackInfoSnapshot : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A MarchId, reused as the identity of the whole joint attack. Each participant snapshot
        /// carries the same type under its own JointAttackId.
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
        /// A length-prefixed UserId sub-message at tag 2.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.UserId _Initiator;

        [ProtoMember(2, IsRequired = true, Name = @"Initiator", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Initiator", Order = 2)]
        public MelteLio.StrategyX.Common.Api.UserId Initiator
        {
            get
            {
                return _Initiator;
            }

            set
            {
                _Initiator = value;
            }
        }
        /// <summary>
        /// Starts as an empty list. protobuf-net appends each decoded participant, in the order
        /// they were written.
        /// </summary>
        private System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.JointAttackParticipantInfoSnap> _Participants = new System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.JointAttackParticipantInfoSnap>();

        [ProtoMember(3, Name = @"Participants", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Participants", Order = 3)]
        public System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.JointAttackParticipantInfoSnap> Participants
        {
            get
            {
                return _Participants;
            }

            set
            {
                _Participants = value;
            }
        }
        /// <summary>
        /// Stored separately from the participant list. Nothing in this class checks the list count
        /// against it.
        /// </summary>
        private int _MaxParticipants;

        [ProtoMember(4, IsRequired = true, Name = @"MaxParticipants", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("MaxParticipants", Order = 4)]
        public int MaxParticipants
        {
            get
            {
                return _MaxParticipants;
            }

            set
            {
                _MaxParticipants = value;
            }
        }
        /// <summary>
        /// When tag 9 is absent from input, the field keeps its 0UL initializer, so older data
        /// reads as zero.
        /// </summary>
        private ulong _MaxTroopsAmount = 0UL;

        /// <summary>
        /// An unsigned 64-bit value written as a varint. Values above long.MaxValue still
        /// round-trip as ulong.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"MaxTroopsAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        [global::System.Xml.Serialization.XmlElement("MaxTroopsAmount", Order = 9)]
        public ulong MaxTroopsAmount
        {
            get
            {
                return _MaxTroopsAmount;
            }

            set
            {
                _MaxTroopsAmount = value;
            }
        }
        /// <summary>
        /// Required sub-message at tag 5, of the same SharedTimerInfo type that participants use
        /// for ArrivalTiming.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.SharedTimerInfo _TimerInfo;

        [ProtoMember(5, IsRequired = true, Name = @"TimerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("TimerInfo", Order = 5)]
        public MelteLio.StrategyX.Common.Api.SharedTimerInfo TimerInfo
        {
            get
            {
                return _TimerInfo;
            }

            set
            {
                _TimerInfo = value;
            }
        }
        /// <summary>
        /// The enum is written as a varint of its underlying value under tag 6.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.JointAttackState _CurrentState;


        [ProtoMember(6, IsRequired = true, Name = @"CurrentState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("CurrentState", Order = 6)]
        public MelteLio.StrategyX.Common.Api.JointAttackState CurrentState
        {
            get
            {
                return _CurrentState;
            }

            set
            {
                _CurrentState = value;
            }
        }

        /// <summary>
        /// Optional UserId at tag 7. With DefaultValue null, a null value is not written, and a
        /// missing tag leaves null.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.UserId _ObsoleteTargetId = null;

        [ProtoMember(7, IsRequired = false, Name = @"ObsoleteTargetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("ObsoleteTargetId", Order = 7)]
        public MelteLio.StrategyX.Common.Api.UserId ObsoleteTargetId
        {
            get
            {
                return _ObsoleteTargetId;
            }

            set
            {
                _ObsoleteTargetId = value;
            }
        }

        /// <summary>
        /// Tag 8 carries a MarchTargetId. It is a separate field from tag 7, so a reader may find
        /// either one, both or neither set.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.MarchTargetId _TargetId = null;

        [ProtoMember(8, IsRequired = false, Name = @"TargetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.Xml.Serialization.XmlElement("TargetId", Order = 8)]
        public MelteLio.StrategyX.Common.Api.MarchTargetId TargetId
        {
            get
            {
                return _TargetId;
            }

            set
            {
                _TargetId = value;
            }
        }
        /// <summary>
        /// Unknown tags read from newer data are held here so they are written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
