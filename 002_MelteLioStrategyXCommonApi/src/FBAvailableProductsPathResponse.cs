/*
 * Carries a single required string, UriWithoutHost, under protobuf tag 1 and XML element Order 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FBAvailableProductsPathResponse")]
    [XmlType(TypeName="FBAvailableProductsPathResponse")]
    public class FBAvailableProductsPathResponse : global::ProtoBuf.IExtensible
    {
        private string _UriWithoutHost;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UriWithoutHost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("UriWithoutHost", Order=1)]
        public string UriWithoutHost
        {
            get { return _UriWithoutHost; }
            set { _UriWithoutHost = value; }
        }
        /// <summary>
        /// Created only on demand: GetExtensionObject with createIfMissing false returns the stored
        /// object or null, and with true it allocates one when none exists yet.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
