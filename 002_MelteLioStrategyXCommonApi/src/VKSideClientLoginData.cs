/*
 * Holds one required user id string under tag 1, shared by protobuf-net and XmlSerializer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VKSideClientLoginData")]
    [XmlType(TypeName="VKSideClientLoginData")]
    public class VKSideClientLoginData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Being a string, the id passes through as length-prefixed UTF-8 text with no numeric
        /// parsing, so its exact characters are preserved.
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
