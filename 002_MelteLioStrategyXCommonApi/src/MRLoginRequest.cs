/*
 * Bundles five required login values: a user id string, an OTPHash string, an IPv4 string, a
 * nested ClientVersionRequest and a language string. Tags 1 to 5 match XML Order 1 to 5 and the
 * declaration order, so both formats write the values in that sequence.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MRLoginRequest")]
    [XmlType(TypeName="MRLoginRequest")]
    public class MRLoginRequest : global::ProtoBuf.IExtensible
    {
        private string _MRUserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MRUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("MRUserId", Order=1)]
        public string MRUserId
        {
            get { return _MRUserId; }
            set { _MRUserId = value; }
        }
        private string _OTPHash;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"OTPHash", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("OTPHash", Order=2)]
        public string OTPHash
        {
            get { return _OTPHash; }
            set { _OTPHash = value; }
        }
        /// <summary>
        /// The address is free-form text. Nothing here checks that it parses as IPv4, so any
        /// string, including an IPv6 literal, passes through.
        /// </summary>
        private string _IPv4;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IPv4", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("IPv4", Order=3)]
        public string IPv4
        {
            get { return _IPv4; }
            set { _IPv4 = value; }
        }
        private ClientVersionRequest _ClientVersion;
        /// <summary>
        /// ClientVersion is a nested message written as a length-prefixed block, so fields can be
        /// added inside ClientVersionRequest without changing tags 1 to 5 here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ClientVersion", Order=4)]
        public ClientVersionRequest ClientVersion
        {
            get { return _ClientVersion; }
            set { _ClientVersion = value; }
        }
        private string _Language;
        /// <summary>
        /// Language is a plain string in this message, unlike DeviceData, which uses the
        /// LanguageKind enum for its language.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Language", Order=5)]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
