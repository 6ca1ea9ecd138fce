/*
 * Serializable record of one march on the kingdom map, read and written by protobuf-net and
 * XmlSerializer. It holds the march kind and timer, the source and destination, an optional
 * destination user and target id, a position with a tick count, and the speed characteristics the
 * march started with. It also holds the hero, the alive and dead armies, the carried loot, joint
 * attack links and hospital data. Each property is a plain field wrapper whose attributes fix its
 * protobuf tag and XML order. GetOriginalMovingTime, the only computed member, derives travel
 * seconds from the stored speed and the two endpoints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [System.Serializable]
    [ProtoContract(Name = @"MarchDescriptor")]
    [XmlType(TypeName = @"MarchDescriptor")]
    public class MarchDescriptor : IExtensible
    {
        private int _MarchKind;

        /// <summary>
        /// Initializers for optional members must match their DefaultValue attributes. protobuf-net
        /// skips writing a value equal to the default, and leaves the initializer in place when the
        /// field is absent, so a mismatch would change the value on a round trip.
        /// </summary>
        private TimerId _TimerId = null;

        private KingdomLocation _Source;
        private KingdomLocation _Destination;

        private UserId _DestinationUserId = null;

        private MarchTargetId _TargetId = null;

        private double _LastUpdatePosition;
        private long _LastUpdateTicks;
        private SpeedContainer _OriginalSpeedCharacteristics;

        private HeroInfo _HeroDescriptor;

        private ArmyState _AliveArmy;
        private ArmyState _DeadArmy;

        private LootBag _MarchLootBag;

        /// <summary>
        /// Zero matches the DefaultValue(0) on AmountOfHits.
        /// </summary>
        private int _AmountOfHits = 0;

        /// <summary>
        /// The list starts empty so a new descriptor never exposes null participants, although the
        /// setter can still assign null.
        /// </summary>
        private List<JointAttackParticipantInfo> _JointAttackParticipants = new List<JointAttackParticipantInfo>();

        private MarchId _JointAttackToParticipateIn = null;

        /// <summary>
        /// City matches the DefaultValue on CollectedLootFrom, so a march that collected from a
        /// city writes no field 16.
        /// </summary>
        private MarchCollectedLootFrom _CollectedLootFrom = MarchCollectedLootFrom.City;

        private HospitalV2Data _HospitalV2Data = null;

        public MarchDescriptor()
        {
        }

        /// <summary>
        /// Tag numbers identify each field in the protobuf data, so they must stay fixed once data
        /// exists. Members marked IsRequired are written on every serialization.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"MarchKind", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"MarchKind", Order = 1)]
        public int MarchKind
        {
            get { return _MarchKind; }
            set { _MarchKind = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"TimerId", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(@"TimerId", Order = 2)]
        public TimerId TimerId
        {
            get { return _TimerId; }
            set { _TimerId = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"Source", DataFormat = DataFormat.Default)]
        [XmlElement(@"Source", Order = 3)]
        public KingdomLocation Source
        {
            get { return _Source; }
            set { _Source = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"Destination", DataFormat = DataFormat.Default)]
        [XmlElement(@"Destination", Order = 4)]
        public KingdomLocation Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"DestinationUserId", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(@"DestinationUserId", Order = 5)]
        public UserId DestinationUserId
        {
            get { return _DestinationUserId; }
            set { _DestinationUserId = value; }
        }

        /// <summary>
        /// Protobuf order follows tags, not declaration order. XmlElement Order 17 also places
        /// TargetId after CollectedLootFrom in XML output, even though it is declared among the
        /// early members.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name = @"TargetId", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(@"TargetId", Order = 17)]
        public MarchTargetId TargetId
        {
            get { return _TargetId; }
            set { _TargetId = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"LastUpdatePosition", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"LastUpdatePosition", Order = 6)]
        public double LastUpdatePosition
        {
            get { return _LastUpdatePosition; }
            set { _LastUpdatePosition = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"LastUpdateTicks", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"LastUpdateTicks", Order = 7)]
        public long LastUpdateTicks
        {
            get { return _LastUpdateTicks; }
            set { _LastUpdateTicks = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = @"OriginalSpeedCharacteristics", DataFormat = DataFormat.Default)]
        [XmlElement(@"OriginalSpeedCharacteristics", Order = 8)]
        public SpeedContainer OriginalSpeedCharacteristics
        {
            get { return _OriginalSpeedCharacteristics; }
            set { _OriginalSpeedCharacteristics = value; }
        }

        [ProtoMember(9, IsRequired = true, Name = @"HeroDescriptor", DataFormat = DataFormat.Default)]
        [XmlElement(@"HeroDescriptor", Order = 9)]
        public HeroInfo HeroDescriptor
        {
            get { return _HeroDescriptor; }
            set { _HeroDescriptor = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = @"AliveArmy", DataFormat = DataFormat.Default)]
        [XmlElement(@"AliveArmy", Order = 10)]
        public ArmyState AliveArmy
        {
            get { return _AliveArmy; }
            set { _AliveArmy = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = @"DeadArmy", DataFormat = DataFormat.Default)]
        [XmlElement(@"DeadArmy", Order = 11)]
        public ArmyState DeadArmy
        {
            get { return _DeadArmy; }
            set { _DeadArmy = value; }
        }

        [ProtoMember(12, IsRequired = true, Name = @"MarchLootBag", DataFormat = DataFormat.Default)]
        [XmlElement(@"MarchLootBag", Order = 12)]
        public LootBag MarchLootBag
        {
            get { return _MarchLootBag; }
            set { _MarchLootBag = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"AmountOfHits", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        [XmlElement(@"AmountOfHits", Order = 13)]
        public int AmountOfHits
        {
            get { return _AmountOfHits; }
            set { _AmountOfHits = value; }
        }

        /// <summary>
        /// protobuf-net writes one entry per participant and nothing at all for an empty list. On
        /// reading, an absent field leaves the initial empty list.
        /// </summary>
        [ProtoMember(14, Name = @"JointAttackParticipants", DataFormat = DataFormat.Default)]
        [XmlElement(@"JointAttackParticipants", Order = 14)]
        public List<JointAttackParticipantInfo> JointAttackParticipants
        {
            get { return _JointAttackParticipants; }
            set { _JointAttackParticipants = value; }
        }

        [ProtoMember(15, IsRequired = false, Name = @"JointAttackToParticipateIn", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(@"JointAttackToParticipateIn", Order = 15)]
        public MarchId JointAttackToParticipateIn
        {
            get { return _JointAttackToParticipateIn; }
            set { _JointAttackToParticipateIn = value; }
        }

        /// <summary>
        /// The enum is written as its integer value.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"CollectedLootFrom", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MarchCollectedLootFrom.City)]
        [XmlElement(@"CollectedLootFrom", Order = 16)]
        public MarchCollectedLootFrom CollectedLootFrom
        {
            get { return _CollectedLootFrom; }
            set { _CollectedLootFrom = value; }
        }

        /// <summary>
        /// Tag 18 is the highest in use, so a new member needs a tag not already taken in this
        /// class.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name = @"HospitalV2Data", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(@"HospitalV2Data", Order = 18)]
        public HospitalV2Data HospitalV2Data
        {
            get { return _HospitalV2Data; }
            set { _HospitalV2Data = value; }
        }

        public ulong GetOriginalMovingTime()
        {
            // The cast truncates the seconds from SpeedContainer.TimeRequired, so 90.7 seconds
            // gives 90. The speed stored at the start is used, and it must be non-null because it
            // is dereferenced here.
            return (ulong) _OriginalSpeedCharacteristics.TimeRequired(_Source, _Destination).TotalSeconds;
        }

        /// <summary>
        /// This holds protobuf fields the class does not declare, so they survive a read and
        /// re-write.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
