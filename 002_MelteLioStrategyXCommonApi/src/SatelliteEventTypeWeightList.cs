/*
 * Wraps SatelliteEventTypeWeight entries into one message, so a full table of event type weights
 * can be sent or stored at once. Each entry is one occurrence of field 1, or one List element in
 * XML.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "SatelliteEventTypeWeightList" )]
    [XmlType( TypeName = "SatelliteEventTypeWeightList" )]
    public class SatelliteEventTypeWeightList : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Entries keep their list order through both serializers.
        /// </summary>
        private List<SatelliteEventTypeWeight> _List = new List<SatelliteEventTypeWeight>();
        [ProtoMember(1, Name = "List", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "List", Order = 1 )]
        public List<SatelliteEventTypeWeight> List
        {
            get
            {
                return _List;
            }

            set
            {
                _List = value;
            }
        }


        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
