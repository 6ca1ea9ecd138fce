/*
 * Carries a required user name, an optional language string and a required nested
 * ClientVersionRequest, with tags 1 to 3 matching XML Order 1 to 3.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegistrationRequest")]
    [XmlType(TypeName="RegistrationRequest")]
    public class RegistrationRequest : global::ProtoBuf.IExtensible
    {
        private string _UserName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("UserName", Order=1)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        /// <summary>
        /// The initializer equals the DefaultValue attribute, which keeps the optional handling
        /// consistent: protobuf-net skips writing a value equal to the default, and a message
        /// without tag 2 reads back into the same initial value.
        /// </summary>
        private string _Language = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement("Language", Order=2)]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private ClientVersionRequest _ClientVersion;
        /// <summary>
        /// Required even though it follows an optional field, because required-ness applies per
        /// field and does not depend on position.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ClientVersion", Order=3)]
        public ClientVersionRequest ClientVersion
        {
            get { return _ClientVersion; }
            set { _ClientVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
