/*
 * Describes one citadel: an integer id, a location and a list of NpcCitadelArmy entries, as fields
 * 1, 2 and 3. The id and location are required, while the army list is a repeated field that may
 * be empty.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "NpcCitadelDescriptor" )]
    [XmlType( TypeName = "NpcCitadelDescriptor" )]
    public class NpcCitadelDescriptor : IExtensible
    {
        private Int32 _Id;
        [ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "Id", Order = 1 )]
        public Int32 Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }

        private KingdomLocation _Location;
        [ProtoMember(2, IsRequired = true, Name = "Location", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Location", Order = 2 )]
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

        private IExtension extensionObject;

        /// <summary>
        /// Starts empty so callers can add to it directly. protobuf-net appends each field 3
        /// occurrence it reads to this list. An empty army list leaves the message with only fields
        /// 1 and 2.
        /// </summary>
        private List<NpcCitadelArmy> _Armies = new List<NpcCitadelArmy>();
        [ProtoMember(3, Name = "Armies", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Armies", Order = 3 )]
        public List<NpcCitadelArmy> Armies
        {
            get
            {
                return _Armies;
            }

            set
            {
                _Armies = value;
            }
        }


        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
