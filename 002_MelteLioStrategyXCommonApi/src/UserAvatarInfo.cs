/*
 * Holds a user's avatar number and a flag for using a social icon, both required and written every
 * time.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"UserAvatarInfo")]
    [XmlType(TypeName = "UserAvatarInfo")]
    public class UserAvatarInfo : IExtensible
    {
        public UserAvatarInfo() {}
        
        /// <summary>
        /// Unsigned varint: avatars 0 to 127 take one byte and 128 takes two, up to five bytes for
        /// the largest uint.
        /// </summary>
        private uint _Avatar;
        [ProtoMember(1, IsRequired = true, Name = @"Avatar", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Avatar", Order = 1)]
        public uint Avatar
        {
            get { return _Avatar; }
            set { _Avatar = value; }
        }
        /// <summary>
        /// Nothing here links this flag to Avatar. A value of false is still written, because the
        /// field is required.
        /// </summary>
        private bool _UseSocialIcon;
        [ProtoMember(2, IsRequired = true, Name = @"UseSocialIcon", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("UseSocialIcon", Order = 2)]
        public bool UseSocialIcon
        {
            get { return _UseSocialIcon; }
            set { _UseSocialIcon = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
