/*
 * Pairs a required access token string with a required SocialActionKind value in AcquiredAfter,
 * under tags 1 and 2.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FBAccessTokenAvailable")]
    [XmlType(TypeName="FBAccessTokenAvailable")]
    public class FBAccessTokenAvailable : global::ProtoBuf.IExtensible
    {
        private string _AccessToken;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AccessToken", Order=1)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }
        private SocialActionKind _AcquiredAfter;
        /// <summary>
        /// The enum is sent as the varint of its underlying integer, so renumbering
        /// SocialActionKind members changes what existing peers read from this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AcquiredAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("AcquiredAfter", Order=2)]
        public SocialActionKind AcquiredAfter
        {
            get { return _AcquiredAfter; }
            set { _AcquiredAfter = value; }
        }
        /// <summary>
        /// Unknown fields read from the wire are stored here and written back out when this object
        /// is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
