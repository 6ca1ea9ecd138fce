/*
 * Names the satellite to remove by its integer id, which is the message's single field, number 1.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "RemoveSatelliteRequest" )]
    [XmlType( TypeName = "RemoveSatelliteRequest" )]
    public class RemoveSatelliteRequest : IExtensible
    {
        /// <summary>
        /// Required, so an id of 0 is still written as field 1 rather than omitted.
        /// </summary>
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
        /// Keeps any fields this class does not declare, so a request passed through unchanged
        /// keeps them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
