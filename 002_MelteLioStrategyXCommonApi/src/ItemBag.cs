/*
 * Pairs an item kind with a count as a two-field protobuf and XML message. Both are unsigned
 * 64-bit values encoded as varints, so a small value like 3 takes one byte while any value at or
 * above 2^63 takes ten.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "ItemBag" )]
    [XmlType( TypeName = "ItemBag" )]
    public class ItemBag : IExtensible
    {
        private UInt64 _ItemKind;
        [ProtoMember(1, IsRequired = true, Name = "ItemKind", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "ItemKind", Order = 1 )]
        public UInt64 ItemKind
        {
            get
            {
                return _ItemKind;
            }

            set
            {
                _ItemKind = value;
            }
        }

        /// <summary>
        /// Marked IsRequired, so a Number of 0 is still emitted as field 2 rather than omitted.
        /// </summary>
        private UInt64 _Number;
        [ProtoMember(2, IsRequired = true, Name = "Number", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "Number", Order = 2 )]
        public UInt64 Number
        {
            get
            {
                return _Number;
            }

            set
            {
                _Number = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
