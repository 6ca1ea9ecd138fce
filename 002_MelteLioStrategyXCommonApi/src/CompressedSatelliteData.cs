/*
 * Carries a satellite's id, owning alliance, owner and siege data as a protobuf and XML message.
 * The three nested message members are encoded as length-delimited sub-messages. Tags run 1
 * SatelliteId, 2 OwnerAllianceId, 3 Owner, 4 SiegeData, and this numbering also fixes the XML
 * element order, although the fields are declared in another order.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "CompressedSatelliteData" )]
    [XmlType( TypeName = "CompressedSatelliteData" )]
    public class CompressedSatelliteData : IExtensible
    {
        private Int32 _SatelliteId;
        [ProtoMember(1, IsRequired = true, Name = "SatelliteId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "SatelliteId", Order = 1 )]
        public Int32 SatelliteId
        {
            get
            {
                return _SatelliteId;
            }

            set
            {
                _SatelliteId = value;
            }
        }

        /// <summary>
        /// Tag 3 sits between the alliance id (2) and the siege data (4). Renumbering any of these
        /// tags changes the wire format, so data written with the old numbers would no longer map
        /// to these members.
        /// </summary>
        private UserId _Owner;
        [ProtoMember(3, IsRequired = true, Name = "Owner", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Owner", Order = 3 )]
        public UserId Owner
        {
            get
            {
                return _Owner;
            }

            set
            {
                _Owner = value;
            }
        }

        private SatelliteSiegeData _SiegeData;
        [ProtoMember(4, IsRequired = true, Name = "SiegeData", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "SiegeData", Order = 4 )]
        public SatelliteSiegeData SiegeData
        {
            get
            {
                return _SiegeData;
            }

            set
            {
                _SiegeData = value;
            }
        }

        /// <summary>
        /// Declared last but carries tag 2, so it comes second on the wire and in XML.
        /// </summary>
        private AllianceId _OwnerAllianceId;
        [ProtoMember(2, IsRequired = true, Name = "OwnerAllianceId", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "OwnerAllianceId", Order = 2 )]
        public AllianceId OwnerAllianceId
        {
            get
            {
                return _OwnerAllianceId;
            }

            set
            {
                _OwnerAllianceId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
