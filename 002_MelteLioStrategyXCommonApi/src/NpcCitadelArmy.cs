/*
 * Pairs a user id with an army state so that NpcCitadelDescriptor can list the armies held in a
 * citadel. Both fields are required.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "NpcCitadelArmy" )]
    [XmlType( TypeName = "NpcCitadelArmy" )]
    public class NpcCitadelArmy : IExtensible
    {
        /// <summary>
        /// A raw Int64 rather than the UserId message type that CompressedSatelliteData uses for
        /// its Owner, so values cannot move between the two without conversion. As a varint, a
        /// negative value takes ten bytes.
        /// </summary>
        private Int64 _UserId;
        [ProtoMember(1, IsRequired = true, Name = "UserId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "UserId", Order = 1 )]
        public Int64 UserId
        {
            get
            {
                return _UserId;
            }

            set
            {
                _UserId = value;
            }
        }

        private ArmyState _Army;
        [ProtoMember(2, IsRequired = true, Name = "Army", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Army", Order = 2 )]
        public ArmyState Army
        {
            get
            {
                return _Army;
            }

            set
            {
                _Army = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
