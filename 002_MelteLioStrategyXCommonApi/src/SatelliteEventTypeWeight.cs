/*
 * Pairs a satellite event type, held as a plain Int32, with an integer weight and a double
 * coefficient. SatelliteEventTypeWeightList carries these as its repeated field. All three fields
 * are required, so a weight of 0 or a coefficient of 0.0 is still written.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "SatelliteEventTypeWeight" )]
    [XmlType( TypeName = "SatelliteEventTypeWeight" )]
    public class SatelliteEventTypeWeight : IExtensible
    {
        /// <summary>
        /// An Int32 rather than an enum, so any integer is accepted on read without being mapped to
        /// named values.
        /// </summary>
        private Int32 _SatelliteEventType;
        [ProtoMember(1, IsRequired = true, Name = "SatelliteEventType", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "SatelliteEventType", Order = 1 )]
        public Int32 SatelliteEventType
        {
            get
            {
                return _SatelliteEventType;
            }

            set
            {
                _SatelliteEventType = value;
            }
        }

        /// <summary>
        /// Required Int32 varint, so a weight of 0 is still emitted as field 2.
        /// </summary>
        private Int32 _TypeWeight;
        [ProtoMember(2, IsRequired = true, Name = "TypeWeight", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "TypeWeight", Order = 2 )]
        public Int32 TypeWeight
        {
            get
            {
                return _TypeWeight;
            }

            set
            {
                _TypeWeight = value;
            }
        }

        private Double _TypeCoef;
        [ProtoMember(3, IsRequired = true, Name = "TypeCoef", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "TypeCoef", Order = 3 )]
        public Double TypeCoef
        {
            get
            {
                return _TypeCoef;
            }

            set
            {
                _TypeCoef = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
