/*
 * Counts reinforcement activity (battles joined, won and lost, and troops lost and killed) as a
 * protobuf-net and XML serializable message. ApplyIncrementalSnapshot adds a delta snapshot's
 * counters onto these. MyAllianceStatistics accumulates its alliance mates' reinforcement figures
 * this way.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [XmlType(TypeName = "ReinforcementsStatistics")]
    [ProtoContract(Name = "ReinforcementsStatistics")]
    public class ReinforcementsStatistics : IExtensible
    {
        /// <summary>
        /// Adds each of the five counters from snapshot, which must be non-null because it is read
        /// without a check. For example, 3 battles won plus a snapshot with 2 gives 5. In the
        /// default unchecked context, int counters wrap past int.MaxValue and ulong counters wrap
        /// past ulong.MaxValue.
        /// </summary>
        public void ApplyIncrementalSnapshot(ReinforcementsStatistics snapshot) {
            // Reads the BattlesLost property while the other lines read fields; the property only
            // returns the field, so the result is the same.
            _BattlesLost += snapshot.BattlesLost;
            _BattlesParticipatedIn += snapshot._BattlesParticipatedIn;
            _BattlesWon += snapshot._BattlesWon;
            _TroopsKilledByReinforcement += snapshot._TroopsKilledByReinforcement;
            _TroopsLost += snapshot._TroopsLost;
        }

        /// <summary>
        /// Battle counts are int while troop counts are ulong, so the troop totals can grow far
        /// larger. No code here keeps BattlesWon plus BattlesLost equal to BattlesParticipatedIn.
        /// </summary>
        private int _BattlesParticipatedIn;
        private int _BattlesWon;
        private int _BattlesLost;
        private ulong _TroopsLost;
        private ulong _TroopsKilledByReinforcement;

        [ProtoMember(1, IsRequired = true, Name = @"BattlesParticipatedIn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("BattlesParticipatedIn", Order = 1)]
        public int BattlesParticipatedIn
        {
            get { return _BattlesParticipatedIn; }
            set { _BattlesParticipatedIn = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"BattlesWon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("BattlesWon", Order = 2)]
        public int BattlesWon
        {
            get { return _BattlesWon; }
            set { _BattlesWon = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"BattlesLost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("BattlesLost", Order = 3)]
        public int BattlesLost
        {
            get { return _BattlesLost; }
            set { _BattlesLost = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"TroopsLost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TroopsLost", Order = 4)]
        public ulong TroopsLost
        {
            get { return _TroopsLost; }
            set { _TroopsLost = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"TroopsKilledByReinforcement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TroopsKilledByReinforcement", Order = 5)]
        public ulong TroopsKilledByReinforcement
        {
            get { return _TroopsKilledByReinforcement; }
            set { _TroopsKilledByReinforcement = value; }
        }
        #region Implementation of IExtensible

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
