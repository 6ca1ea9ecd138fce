/*
 * Returns two required strings, UriWithoutHost and Params, which are sent as length-prefixed UTF-8
 * fields under tags 1 and 2 in that order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FBRedirectParamsResponse")]
    [XmlType(TypeName="FBRedirectParamsResponse")]
    public class FBRedirectParamsResponse : global::ProtoBuf.IExtensible
    {
        private string _UriWithoutHost;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UriWithoutHost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("UriWithoutHost", Order=1)]
        public string UriWithoutHost
        {
            get { return _UriWithoutHost; }
            set { _UriWithoutHost = value; }
        }
        private string _Params;
        /// <summary>
        /// Params is opaque here, since nothing in this class parses or checks it, so its format is
        /// settled only between the sender and the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Params", Order=2)]
        public string Params
        {
            get { return _Params; }
            set { _Params = value; }
        }
        /// <summary>
        /// Holds any wire fields beyond tags 1 and 2 so that a read-then-write round trip keeps
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
