/*
 * Holds a satellite's live state (owner, owner alliance, siege data, current event and next event
 * time) and converts it to and from CompressedSatelliteData. Compress keeps the id, the owner
 * fields and the siege data, and passes the siege data through OurSerializer.DeepClone. Decompress
 * assigns the compact object's members directly. Neither direction carries the event members, so
 * they are lost in a round trip.
 */
using System;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"SatelliteData")]
    [XmlType(TypeName = "SatelliteData")]
    public class SatelliteData : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = @"SatelliteId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("SatelliteId", Order = 1)]
        public int SatelliteId { get; set; }
        [ProtoMember(3, IsRequired = true, Name = @"Owner", DataFormat = DataFormat.Default)]
        [XmlElement("Owner", Order = 3)]
        public UserId Owner { get; set; }
        [ProtoMember(4, IsRequired = true, Name = @"SiegeData", DataFormat = DataFormat.Default)]
        [XmlElement("SiegeData", Order = 4)]
        public SatelliteSiegeData SiegeData { get; set; }
        [ProtoMember(5, IsRequired = true, Name = @"CurrentEvent", DataFormat = DataFormat.Default)]
        [XmlElement("CurrentEvent", Order = 5)]
        public CurrentSatelliteEventData CurrentEvent { get; set; }
        /// <summary>
        /// This is a 64-bit varint in TwosComplement form: a value of 0 takes one byte, while any
        /// negative value takes ten.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"NextSatelliteEvent", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("NextSatelliteEvent", Order = 6)]
        public long NextSatelliteEvent { get; set; }

        [ProtoMember(7, IsRequired = true, Name = @"OwnerAllianceId", DataFormat = DataFormat.Default)]
        [XmlElement("OwnerAllianceId", Order = 7)]
        public AllianceId OwnerAllianceId { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    public static class SatelliteDataEx
    {
        /// <summary>
        /// Null in gives null out. Owner and OwnerAllianceId are assigned as they are, and only
        /// SiegeData goes through DeepClone. CurrentEvent and NextSatelliteEvent are not passed to
        /// the compact form.
        /// </summary>
        public static CompressedSatelliteData Compress(this SatelliteData self)
        {
            if (self == null) return null;
            return new CompressedSatelliteData
            {
                Owner = self.Owner,
                SatelliteId = self.SatelliteId,
                SiegeData = OurSerializer.DeepClone(self.SiegeData),
                OwnerAllianceId = self.OwnerAllianceId
            };
        }

        /// <summary>
        /// Lossy reverse conversion. OwnerAllianceId is restored as Compress keeps it,
        /// and SiegeData is shared with the compact object rather than cloned. CurrentEvent stays
        /// null and NextSatelliteEvent stays 0.
        /// </summary>
        public static SatelliteData Decompress(this CompressedSatelliteData self)
        {
            if (self == null) return null;
            return new SatelliteData
            {
                SatelliteId = self.SatelliteId,
                SiegeData = self.SiegeData,
                Owner = self.Owner,
                OwnerAllianceId = self.OwnerAllianceId,
            };
        }
    }
}
