/*
 * Describes one marker placed in a kingdom: a location sub-message, a marker type enum, a comment
 * string and an integer object id. Its fields 1 to 3 have the same tags and types as those in
 * KingdomMarkerRequest, and it adds MarkerObjectId as field 4. KingdomMarkersList carries these
 * markers as its repeated field.
 */
using System;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "KingdomMarker" )]
    [XmlType( TypeName = "KingdomMarker" )]
    public class KingdomMarker : IExtensible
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

        /// <summary>
        /// The enum is written as the varint of its underlying integer value. Renumbering the
        /// enum's members changes what stored markers decode to.
        /// </summary>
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

        /// <summary>
        /// Field 4 is the only member KingdomMarkerRequest lacks. When request bytes are read into
        /// this type, this member is left at 0.
        /// </summary>
        private Int32 _MarkerObjectId;
        [ProtoMember(4, IsRequired = true, Name = "MarkerObjectId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement( ElementName = "MarkerObjectId", Order = 4 )]
        public Int32 MarkerObjectId
        {
            get
            {
                return _MarkerObjectId;
            }

            set
            {
                _MarkerObjectId = value;
            }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
