/*
 * Logs one lost satellite: where it stood, its level, when it was lost as a 64-bit number, why it
 * was lost, and its id. LostSatellitesList collects these entries. The LostCause member nests a
 * SatelliteLostData message, which may in turn hold the capturing user. Tags 1 to 5 fix both the
 * wire fields and the XML element order.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "LostSatelliteLogData" )]
    [XmlType( TypeName = "LostSatelliteLogData" )]
    public class LostSatelliteLogData : IExtensible
    {
        /// <summary>
        /// Declared first but tagged 5, so in XML the id element comes last, after LostCause.
        /// Changing the 5 means previously written entries no longer map their id here.
        /// </summary>
        private Int32 _SatelliteId;
        [ProtoMember(5, IsRequired = true, Name = "SatelliteId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "SatelliteId", Order = 5 )]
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

        private KingdomLocation _Location;
        [ProtoMember(1, IsRequired = true, Name = "Location", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Location", Order = 1 )]
        public KingdomLocation Location
        {
            get
            {
                return _Location;
            }

            set
            {
                _Location = value;
            }
        }

        private Int32 _Level;
        [ProtoMember(2, IsRequired = true, Name = "Level", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "Level", Order = 2 )]
        public Int32 Level
        {
            get
            {
                return _Level;
            }

            set
            {
                _Level = value;
            }
        }

        /// <summary>
        /// Held as a plain Int64 and not as a DateTime, so neither serializer applies any time zone
        /// conversion to it.
        /// </summary>
        private Int64 _LostAtUTC;
        [ProtoMember(3, IsRequired = true, Name = "LostAtUTC", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "LostAtUTC", Order = 3 )]
        public Int64 LostAtUTC
        {
            get
            {
                return _LostAtUTC;
            }

            set
            {
                _LostAtUTC = value;
            }
        }

        /// <summary>
        /// Nested as a length-delimited sub-message under field 4.
        /// </summary>
        private SatelliteLostData _LostCause;
        [ProtoMember(4, IsRequired = true, Name = "LostCause", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "LostCause", Order = 4 )]
        public SatelliteLostData LostCause
        {
            get
            {
                return _LostCause;
            }

            set
            {
                _LostCause = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
