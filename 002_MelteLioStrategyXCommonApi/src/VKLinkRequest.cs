/*
 * Carries only an access token string, required under tag 1 and XML Order 1, for protobuf-net and
 * XmlSerializer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VKLinkRequest")]
    [XmlType(TypeName="VKLinkRequest")]
    public class VKLinkRequest : global::ProtoBuf.IExtensible
    {
        private string _AccessToken;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AccessToken", Order=1)]
        public string AccessToken
        {
            get { return _AccessToken; }
            set { _AccessToken = value; }
        }
        /// <summary>
        /// Unrecognized wire fields are kept here so that rewriting a received message does not
        /// drop them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
