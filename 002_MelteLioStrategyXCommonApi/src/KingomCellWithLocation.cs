/*
 * Ties one cell object to a place: a kingdom id, a location within that kingdom and a
 * KingdomCellObjectRpc payload, as fields 1 to 3. All three are IsRequired, so the kingdom id is
 * written even when it is 0.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "KingomCellWithLocation" )]
    [XmlType( TypeName = "KingomCellWithLocation" )]
    public class KingomCellWithLocation : IExtensible
    {
        /// <summary>
        /// Encoded as an Int32 varint, so a kingdom id of 7 takes one byte after the tag and a
        /// negative id takes ten.
        /// </summary>
        private Int32 _KingdomId;
        [ProtoMember(1, IsRequired = true, Name = "KingdomId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "KingdomId", Order = 1 )]
        public Int32 KingdomId
        {
            get
            {
                return _KingdomId;
            }

            set
            {
                _KingdomId = value;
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

        /// <summary>
        /// Written as a nested, length-delimited message under field 3. Its contents are defined by
        /// KingdomCellObjectRpc, so changes there alter the bytes inside this field without
        /// changing its tag.
        /// </summary>
        private KingdomCellObjectRpc _Object;
        [ProtoMember(3, IsRequired = true, Name = "Object", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Object", Order = 3 )]
        public KingdomCellObjectRpc Object
        {
            get
            {
                return _Object;
            }

            set
            {
                _Object = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
