/*
 * Holds a single required user id string under tag 1, readable by protobuf-net and XmlSerializer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MRGSideClientLoginData")]
    [XmlType(TypeName="MRGSideClientLoginData")]
    public class MRGSideClientLoginData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The id is kept as a string rather than a number, so it is sent as length-prefixed UTF-8
        /// text and leading zeros or non-digit characters survive unchanged.
        /// </summary>
        private string _UserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("UserId", Order=1)]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
