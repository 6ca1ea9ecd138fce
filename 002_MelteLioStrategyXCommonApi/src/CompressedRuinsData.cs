/*
 * Carries three integer values as a protobuf and XML message. Every member is marked IsRequired,
 * so protobuf-net writes it even when it holds zero. TwosComplement gives plain varint encoding,
 * in which any negative value costs ten bytes.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "CompressedRuinsData" )]
    [XmlType( TypeName = "CompressedRuinsData" )]
    public class CompressedRuinsData : IExtensible
    {
        /// <summary>
        /// Declared first but tagged 5, because the tag and Order decide placement and declaration
        /// order does not. XML output therefore runs LastArmyRefresh (1), DeclineStartedAt (2),
        /// then this field (5). Changing the 5 means data written earlier no longer maps to this
        /// member.
        /// </summary>
        private Int32 _PassiveRuinState;
        [ProtoMember(5, IsRequired = true, Name = "PassiveRuinState", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "PassiveRuinState", Order = 5 )]
        public Int32 PassiveRuinState
        {
            get
            {
                return _PassiveRuinState;
            }

            set
            {
                _PassiveRuinState = value;
            }
        }

        private Int64 _LastArmyRefresh;
        [ProtoMember(1, IsRequired = true, Name = "LastArmyRefresh", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "LastArmyRefresh", Order = 1 )]
        public Int64 LastArmyRefresh
        {
            get
            {
                return _LastArmyRefresh;
            }

            set
            {
                _LastArmyRefresh = value;
            }
        }

        private Int64 _DeclineStartedAt;
        [ProtoMember(2, IsRequired = true, Name = "DeclineStartedAt", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "DeclineStartedAt", Order = 2 )]
        public Int64 DeclineStartedAt
        {
            get
            {
                return _DeclineStartedAt;
            }

            set
            {
                _DeclineStartedAt = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
