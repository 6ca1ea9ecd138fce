/*
 * Answers a check on one satellite with its id and a result code. Both fields are required, so
 * every reply carries the id it refers to.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "SatelliteCheckResponse" )]
    [XmlType( TypeName = "SatelliteCheckResponse" )]
    public class SatelliteCheckResponse : IExtensible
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
        /// The SatelliteCheckResponseCode enum is sent as the varint of its integer value. Changing
        /// the numbers of existing codes changes how earlier replies decode.
        /// </summary>
        private SatelliteCheckResponseCode _Code;
        [ProtoMember(2, IsRequired = true, Name = "Code", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "Code", Order = 2 )]
        public SatelliteCheckResponseCode Code
        {
            get
            {
                return _Code;
            }

            set
            {
                _Code = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
