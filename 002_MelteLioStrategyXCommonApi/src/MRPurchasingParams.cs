/*
 * Bundles an IP address string, a localized description string and a ProtoGuid offer id, each
 * required and numbered 1 to 3 in both protobuf and XML order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MRPurchasingParams")]
    [XmlType(TypeName="MRPurchasingParams")]
    public class MRPurchasingParams : global::ProtoBuf.IExtensible
    {
        private string _IpAddress;
        /// <summary>
        /// Stored as text with no format check, so any validation of the address is left to
        /// whatever consumes the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IpAddress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("IpAddress", Order=1)]
        public string IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }
        private string _LocalizedDescription;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LocalizedDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("LocalizedDescription", Order=2)]
        public string LocalizedDescription
        {
            get { return _LocalizedDescription; }
            set { _LocalizedDescription = value; }
        }
        private ProtoGuid _UniqueOfferId;
        /// <summary>
        /// UniqueOfferId is a ProtoGuid rather than System.Guid, so it travels as a nested
        /// length-prefixed sub-message encoded by ProtoGuid's own contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UniqueOfferId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("UniqueOfferId", Order=3)]
        public ProtoGuid UniqueOfferId
        {
            get { return _UniqueOfferId; }
            set { _UniqueOfferId = value; }
        }
        /// <summary>
        /// Keeps unknown wire fields so they are written back when this object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
