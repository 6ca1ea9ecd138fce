/*
 * Defines the joint-attack messages. JointAttackRequest carries an army, a destination, a hero
 * flag, a start span and a target. JointAttackInfo describes one joint attack: its initiator, two
 * limits, target, timer, state and a list of JointAttackParticipant entries. JointAttacksList
 * wraps several infos. JointAttackStateChangedNotification pairs a count with a JointAttackId of
 * the same MarchId type that JointAttackInfo uses. Several classes declare members out of tag
 * order; protobuf-net writes by tag and XmlSerializer by Order, so output order follows the
 * numbers, not the declarations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract(Name = @"JointAttackRequest")]
    [System.Xml.Serialization.XmlType(TypeName = "JointAttackRequest")]
    public class JointAttackRequest : IExtensible
    {
        private ArmyState _Army;
        [ProtoMember(1, IsRequired = true, Name = @"Army", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Army", Order = 1)]
        public ArmyState Army
        {
            get { return _Army; }
            set { _Army = value; }
        }

        private KingdomLocation _Destination;
        [ProtoMember(2, IsRequired = true, Name = @"Destination", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Destination", Order = 2)]
        public KingdomLocation Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }

        /// <summary>
        /// Required, so false is sent explicitly instead of being left to the reader's default.
        /// </summary>
        private bool _WithHero;
        [ProtoMember(3, IsRequired = true, Name = @"WithHero", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("WithHero", Order = 3)]
        public bool WithHero
        {
            get { return _WithHero; }
            set { _WithHero = value; }
        }

        /// <summary>
        /// The enum travels as its integer value, so the numeric values of JointAttackStartSpan
        /// members are part of the wire format; renumbering them changes what stored or in-flight
        /// data means.
        /// </summary>
        private JointAttackStartSpan _StartIn;
        [ProtoMember(4, IsRequired = true, Name = @"StartIn", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("StartIn", Order = 4)]
        public JointAttackStartSpan StartIn
        {
            get { return _StartIn; }
            set { _StartIn = value; }
        }

        private MarchTargetId _TargetId;
        [ProtoMember(5, IsRequired = true, Name = @"TargetId", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("TargetId", Order = 5)]
        public MarchTargetId TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = @"JointAttackParticipant")]
    [System.Xml.Serialization.XmlType(TypeName = "JointAttackParticipant")]
    public class JointAttackParticipant : IExtensible
    {
        /// <summary>
        /// Public parameterless constructor for XmlSerializer and protobuf-net; the two optional
        /// members start as null through their initializers.
        /// </summary>
        public JointAttackParticipant() {}
        private MarchId _ParticipantId;
        /// <summary>
        /// Declared first but tag 5 and Order 5, so ParticipantId is written after ArrivalTimer in
        /// both protobuf and XML output.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"ParticipantId", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ParticipantId", Order = 5)]
        public MarchId ParticipantId
        {
            get { return _ParticipantId; }
            set { _ParticipantId = value; }
        }

        private UserInfoCropped _ParticipantInfo;
        [ProtoMember(1, IsRequired = true, Name = @"ParticipantInfo", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ParticipantInfo", Order = 1)]
        public UserInfoCropped ParticipantInfo
        {
            get { return _ParticipantInfo; }
            set { _ParticipantInfo = value; }
        }

        /// <summary>
        /// Optional with DefaultValue(null): a participant without a hero writes no field 2 and
        /// reads back with HeroInfo null, so consumers must null-check it.
        /// </summary>
        private HeroInfo _HeroInfo = null;
        [ProtoMember(2, IsRequired = false, Name = @"HeroInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [System.Xml.Serialization.XmlElement("HeroInfo", Order = 2)]
        public HeroInfo HeroInfo
        {
            get { return _HeroInfo; }
            set { _HeroInfo = value; }
        }

        private ArmyState _ParticipantArmy;
        [ProtoMember(3, IsRequired = true, Name = @"ParticipantArmy", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ParticipantArmy", Order = 3)]
        public ArmyState ParticipantArmy
        {
            get { return _ParticipantArmy; }
            set { _ParticipantArmy = value; }
        }

        /// <summary>
        /// Same optional pattern as HeroInfo: without an arrival timer no field 4 is written, and
        /// ArrivalTimer deserializes as null.
        /// </summary>
        private SharedTimerInfo _ArrivalTimer = null;
        [ProtoMember(4, IsRequired = false, Name = @"ArrivalTimer", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [System.Xml.Serialization.XmlElement("ArrivalTimer", Order = 4)]
        public SharedTimerInfo ArrivalTimer
        {
            get { return _ArrivalTimer; }
            set { _ArrivalTimer = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = @"JointAttackInfo")]
    [System.Xml.Serialization.XmlType(TypeName = "JointAttackInfo")]
    public class JointAttackInfo : IExtensible
    {
        /// <summary>
        /// Tag 7, with MaxNumberOfTroops at tag 8, so these two are written after Participants even
        /// though they are declared first and fourth.
        /// </summary>
        private MarchId _JointAttackId;
        [ProtoMember(7, IsRequired = true, Name = @"JointAttackId", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("JointAttackId", Order = 7)]
        public MarchId JointAttackId
        {
            get { return _JointAttackId; }
            set { _JointAttackId = value; }
        }

        private UserInfoCropped _InitiatorInfo;
        [ProtoMember(1, IsRequired = true, Name = @"InitiatorInfo", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("InitiatorInfo", Order = 1)]
        public UserInfoCropped InitiatorInfo
        {
            get { return _InitiatorInfo; }
            set { _InitiatorInfo = value; }
        }

        /// <summary>
        /// An int, while MaxNumberOfTroops is a ulong. Nothing in this class compares either limit
        /// with Participants.Count or with the participants' armies.
        /// </summary>
        private int _MaxNumberOfParticipants;
        [ProtoMember(2, IsRequired = true, Name = @"MaxNumberOfParticipants", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("MaxNumberOfParticipants", Order = 2)]
        public int MaxNumberOfParticipants
        {
            get { return _MaxNumberOfParticipants; }
            set { _MaxNumberOfParticipants = value; }
        }

        /// <summary>
        /// A ulong with TwosComplement is an unsigned varint. For example, 1000 is at least 128 and
        /// below 16384, so it takes 2 bytes; values at or above 2^63 take all 10.
        /// </summary>
        private ulong _MaxNumberOfTroops;
        [ProtoMember(8, IsRequired = true, Name = @"MaxNumberOfTroops", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("MaxNumberOfTroops", Order = 8)]
        public ulong MaxNumberOfTroops
        {
            get { return _MaxNumberOfTroops; }
            set { _MaxNumberOfTroops = value; }
        }

        private MarchTargetInfo _TargetInfo;
        [ProtoMember(3, IsRequired = true, Name = @"TargetInfo", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("TargetInfo", Order = 3)]
        public MarchTargetInfo TargetInfo
        {
            get { return _TargetInfo; }
            set { _TargetInfo = value; }
        }

        /// <summary>
        /// Each participant is a separate length-prefixed field 6. An attack with no participants
        /// writes no field 6 and reads back as the empty list from the initializer.
        /// </summary>
        private List<JointAttackParticipant> _Participants = new List<JointAttackParticipant>();
        [ProtoMember(6, Name = @"Participants", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Participants", Order = 6)]
        public List<JointAttackParticipant> Participants
        {
            get { return _Participants; }
            set { _Participants = value; }
        }

        /// <summary>
        /// Required here, whereas each participant's ArrivalTimer is optional.
        /// </summary>
        private SharedTimerInfo _TimerInfo;
        [ProtoMember(4, IsRequired = true, Name = @"TimerInfo", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("TimerInfo", Order = 4)]
        public SharedTimerInfo TimerInfo
        {
            get { return _TimerInfo; }
            set { _TimerInfo = value; }
        }

        /// <summary>
        /// Written as the enum's integer varint, so JointAttackState member numbers are fixed by
        /// the wire format.
        /// </summary>
        private JointAttackState _AttackState;
        [ProtoMember(5, IsRequired = true, Name = @"AttackState", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("AttackState", Order = 5)]
        public JointAttackState AttackState
        {
            get { return _AttackState; }
            set { _AttackState = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = @"JointAttacksList")]
    [System.Xml.Serialization.XmlType(TypeName = "JointAttacksList")]
    public class JointAttacksList : IExtensible
    {
        /// <summary>
        /// An empty list writes nothing, so an empty JointAttacksList with no extension data
        /// serializes to a zero-length payload.
        /// </summary>
        private List<JointAttackInfo> _Infos = new List<JointAttackInfo>();
        [ProtoMember(1, Name = @"Infos", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Infos", Order = 1)]
        public List<JointAttackInfo> Infos
        {
            get { return _Infos; }
            set { _Infos = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// CurrentNumberOfAttacks (tag 1) is written before JointAttackId (tag 2), the reverse of
    /// declaration order.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"JointAttackStateChangedNotification")]
    [System.Xml.Serialization.XmlType(TypeName = "JointAttackStateChangedNotification")]
    public class JointAttackStateChangedNotification : IExtensible
    {
        private MarchId _JointAttackId;
        [ProtoMember(2, IsRequired = true, Name = @"JointAttackId", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("JointAttackId", Order = 2)]
        public MarchId JointAttackId
        {
            get { return _JointAttackId; }
            set { _JointAttackId = value; }
        }

        /// <summary>
        /// Required, so a count of 0 is still sent as a tag byte followed by one zero byte.
        /// </summary>
        private int _CurrentNumberOfAttacks;
        [ProtoMember(1, IsRequired = true, Name = @"CurrentNumberOfAttacks", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("CurrentNumberOfAttacks", Order = 1)]
        public int CurrentNumberOfAttacks
        {
            get { return _CurrentNumberOfAttacks; }
            set { _CurrentNumberOfAttacks = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
