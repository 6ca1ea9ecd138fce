/*
 * Carries the fields a caller supplies to place a marker: location, type and comment, tagged 1 to
 * 3 exactly as in KingdomMarker. Because the tags and types match, bytes of this message can be
 * read as a KingdomMarker, with its MarkerObjectId left at zero. A KingdomMarker read as this type
 * keeps its field 4 in the extension store.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "KingdomMarkerRequest" )]
    [XmlType( TypeName = "KingdomMarkerRequest" )]
    public class KingdomMarkerRequest : IExtensible
    {
        private KingdomLocation _Location;
        [ProtoMember(1, IsRequired = true, Name = "Location", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Location", Order = 1 )]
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

        private KingdomMarkerType _Type;
        [ProtoMember(2, IsRequired = true, Name = "Type", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "Type", Order = 2 )]
        public KingdomMarkerType Type
        {
            get
            {
                return _Type;
            }

            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// IsRequired on a string forces it to be written even when it is empty, so an empty
        /// comment still appears as field 3.
        /// </summary>
        private String _Comment;
        [ProtoMember(3, IsRequired = true, Name = "Comment", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Comment", Order = 3 )]
        public String Comment
        {
            get
            {
                return _Comment;
            }

            set
            {
                _Comment = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
