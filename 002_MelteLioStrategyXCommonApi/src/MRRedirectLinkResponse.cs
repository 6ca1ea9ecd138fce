/*
 * Returns a required BoolAck result together with a required redirect link string, under tags 1
 * and 2.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MRRedirectLinkResponse")]
    [XmlType(TypeName="MRRedirectLinkResponse")]
    public class MRRedirectLinkResponse : global::ProtoBuf.IExtensible
    {
        private BoolAck _Result;
        /// <summary>
        /// Result is a nested BoolAck message rather than a bare bool, and it is written as a
        /// length-prefixed sub-message before the link.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Result", Order=1)]
        public BoolAck Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private string _RedirectLink;
        /// <summary>
        /// The link is sent as a required string field whatever Result holds; nothing in this class
        /// ties the two values together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RedirectLink", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("RedirectLink", Order=2)]
        public string RedirectLink
        {
            get { return _RedirectLink; }
            set { _RedirectLink = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
