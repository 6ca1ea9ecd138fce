/*
 * Wraps SatelliteEventDescriptor entries in one repeated field, number 1, so the whole set travels
 * as a single protobuf or XML message. Each entry becomes a List element with no wrapper.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "SatelliteEventDescriptorList" )]
    [XmlType( TypeName = "SatelliteEventDescriptorList" )]
    public class SatelliteEventDescriptorList : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Starts empty; a setter call can replace it with null, which the getter then returns.
        /// </summary>
        private List<SatelliteEventDescriptor> _List = new List<SatelliteEventDescriptor>();
        [ProtoMember(1, Name = "List", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "List", Order = 1 )]
        public List<SatelliteEventDescriptor> List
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
