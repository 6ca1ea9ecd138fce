/*
 * Returns two required strings, UriWithoutHost and Params, as length-prefixed UTF-8 fields under
 * tags 1 and 2, with the same layout as FBRedirectParamsResponse.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VKRedirectParamsResponse")]
    [XmlType(TypeName="VKRedirectParamsResponse")]
    public class VKRedirectParamsResponse : global::ProtoBuf.IExtensible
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
        /// Nothing in this class splits or checks Params, so any structure inside it is agreed only
        /// between the two ends.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Params", Order=2)]
        public string Params
        {
            get { return _Params; }
            set { _Params = value; }
        }
        /// <summary>
        /// Holds wire fields beyond tags 1 and 2 so that they round-trip unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
