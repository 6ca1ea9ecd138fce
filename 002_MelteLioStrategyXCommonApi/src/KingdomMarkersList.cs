/*
 * Wraps a list of KingdomMarker entries so a set of markers can be sent as one protobuf or XML
 * message. Each marker becomes one occurrence of field 1, or one Markers element.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "KingdomMarkersList" )]
    [XmlType( TypeName = "KingdomMarkersList" )]
    public class KingdomMarkersList : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Starts empty, so an empty marker set serializes to a message with no fields.
        /// </summary>
        private List<KingdomMarker> _Markers = new List<KingdomMarker>();
        [ProtoMember(1, Name = "Markers", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Markers", Order = 1 )]
        public List<KingdomMarker> Markers
        {
            get
            {
                return _Markers;
            }

            set
            {
                _Markers = value;
            }
        }


        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
