/*
 * Wraps LostSatelliteLogData entries into one message whose only field, number 1, repeats once per
 * entry. In XML each entry is a Data element directly under the list, with no wrapper element.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "LostSatellitesList" )]
    [XmlType( TypeName = "LostSatellitesList" )]
    public class LostSatellitesList : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The entries are written in list order and read back in the same order.
        /// </summary>
        private List<LostSatelliteLogData> _Data = new List<LostSatelliteLogData>();
        [ProtoMember(1, Name = "Data", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Data", Order = 1 )]
        public List<LostSatelliteLogData> Data
        {
            get
            {
                return _Data;
            }

            set
            {
                _Data = value;
            }
        }


        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
