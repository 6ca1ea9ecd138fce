/*
 * Carries a short summary of a user's statistics (peak influence, attack, defense and military
 * figures, and a compressed resource view) as a protobuf-net and XML serializable message.
 * MyUserStatistics.GetShortStatistics fills all five members when it builds one.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [XmlType(TypeName = "UserProfileStatistics")]
    [ProtoContract(Name = "UserProfileStatistics")]
    public class UserProfileStatistics : IExtensible
    {
        private ulong _MaximalRegisteredInfluence;
        private DefenseStatistics _TotalDefenseStatistics;
        private AttackStatistics _TotalAttackStatistics;
        private MilitaryStatistics _MilitaryStatistics;
        private CompressedResourceStatistics _CompressedResourceStatistics;

        /// <summary>
        /// Declared first but tagged 5 and given XML Order 5, so it comes after the other four
        /// members in both serialized forms. The tag, not the declaration position, must stay fixed
        /// to keep existing data readable.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"MaximalRegisteredInfluence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("MaximalRegisteredInfluence", Order = 5)]
        public ulong MaximalRegisteredInfluence
        {
            get { return _MaximalRegisteredInfluence; }
            set { _MaximalRegisteredInfluence = value; }
        }

        [ProtoMember(1, IsRequired = true, Name = @"TotalDefenseStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalDefenseStatistics", Order = 1)]
        public DefenseStatistics TotalDefenseStatistics
        {
            get { return _TotalDefenseStatistics; }
            set { _TotalDefenseStatistics = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"TotalAttackStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalAttackStatistics", Order = 2)]
        public AttackStatistics TotalAttackStatistics
        {
            get { return _TotalAttackStatistics; }
            set { _TotalAttackStatistics = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"MilitaryStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("MilitaryStatistics", Order = 3)]
        public MilitaryStatistics MilitaryStatistics
        {
            get { return _MilitaryStatistics; }
            set { _MilitaryStatistics = value; }
        }

        /// <summary>
        /// Built by MyUserStatistics from its trade convoy and resource lists through the
        /// CompressedResourceStatistics constructor.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"CompressedResourceStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("CompressedResourceStatistics", Order = 4)]
        public CompressedResourceStatistics CompressedResourceStatistics
        {
            get { return _CompressedResourceStatistics; }
            set { _CompressedResourceStatistics = value; }
        }
        #region Implementation of IExtensible

        /// <summary>
        /// Holds protobuf fields this contract does not declare, so they survive being deserialized
        /// and serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
