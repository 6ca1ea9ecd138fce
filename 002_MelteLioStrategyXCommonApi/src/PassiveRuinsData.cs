/*
 * Holds the stored state of a passive ruin and converts it to and from CompressedRuinsData. Each
 * property has both a protobuf tag and an XML element order, so the same object can go through
 * protobuf-net and XmlSerializer. Compress and Decompress copy only the two timestamps and the
 * state code, so the resources, the last army and the city-ruins flag are lost on a round trip.
 */
using System;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"PassiveRuinsData")]
    [XmlType(TypeName = "PassiveRuinsData")]
    public class PassiveRuinsData : IExtensible
    {
        /// <summary>
        /// Tags are the wire identity, not declaration order. This property is tag 5 yet is
        /// declared first, and renumbering any tag breaks reading of data already stored.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"PassiveRuinState", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("PassiveRuinState", Order = 5)]
        public int PassiveRuinState { get; set; }
        [ProtoMember(1, IsRequired = true, Name = @"LastArmyRefresh", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("LastArmyRefresh", Order = 1)]
        public long LastArmyRefresh { get; set; }
        [ProtoMember(2, IsRequired = true, Name = @"DeclineStartedAt", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("DeclineStartedAt", Order = 2)]
        public long DeclineStartedAt { get; set; }
        [ProtoMember(3, IsRequired = true, Name = @"RemainingResources", DataFormat = DataFormat.Default)]
        [XmlElement("RemainingResources", Order = 3)]
        public LazyLootBag RemainingResources { get; set; }
        [ProtoMember(4, IsRequired = true, Name = @"LastArmyState", DataFormat = DataFormat.Default)]
        [XmlElement("LastArmyState", Order = 4)]
        public ArmyState LastArmyState { get; set; }
        [ProtoMember(6, IsRequired = true, Name = @"NonPlayerCityRuins", DataFormat = DataFormat.Default)]
        [XmlElement("NonPlayerCityRuins", Order = 6)]
        public bool NonPlayerCityRuins { get; set; }
        /// <summary>
        /// Keeps fields read from the wire that this class has no member for, so protobuf-net can
        /// write them back unchanged. It is created lazily, and only when asked with
        /// createIfMissing.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    public static class PassiveRuinsDataEx
    {
        public static CompressedRuinsData Compress(this PassiveRuinsData self)
        {
            if (self == null) return null;
            return new CompressedRuinsData
            {
                DeclineStartedAt = self.DeclineStartedAt,
                LastArmyRefresh = self.LastArmyRefresh,
                PassiveRuinState = self.PassiveRuinState
            };
        }

        /// <summary>
        /// Null in gives null out. After Compress and then Decompress, RemainingResources and
        /// LastArmyState come back null and NonPlayerCityRuins comes back false.
        /// </summary>
        public static PassiveRuinsData Decompress(this CompressedRuinsData self)
        {
            if (self == null) return null;
            return new PassiveRuinsData
            {
                DeclineStartedAt = self.DeclineStartedAt,
                LastArmyRefresh = self.LastArmyRefresh,
                PassiveRuinState = self.PassiveRuinState
            };
        }
    }
}
