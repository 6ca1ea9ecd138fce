/*
 * Holds four required values about the sending device: a token string, a LanguageKind value, a
 * DevicePlatform value and an integer TimeZone. Because each is marked required, protobuf-net
 * writes all four even when they hold their default values. Tags 1 to 4 and XML Order 1 to 4
 * follow the declaration order, so a new field needs the next free number in both attributes.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceData")]
    [XmlType(TypeName="DeviceData")]
    public class DeviceData : global::ProtoBuf.IExtensible
    {
        private string _DeviceToken;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DeviceToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("DeviceToken", Order=1)]
        public string DeviceToken
        {
            get { return _DeviceToken; }
            set { _DeviceToken = value; }
        }
        private LanguageKind _DeviceLanguage;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"DeviceLanguage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("DeviceLanguage", Order=2)]
        public LanguageKind DeviceLanguage
        {
            get { return _DeviceLanguage; }
            set { _DeviceLanguage = value; }
        }
        private DevicePlatform _DevicePlatform;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DevicePlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("DevicePlatform", Order=3)]
        public DevicePlatform DevicePlatform
        {
            get { return _DevicePlatform; }
            set { _DevicePlatform = value; }
        }
        private int _TimeZone;
        /// <summary>
        /// TimeZone is a plain varint, so a negative value costs ten bytes instead of the one or
        /// two that zigzag encoding would need.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TimeZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TimeZone", Order=4)]
        public int TimeZone
        {
            get { return _TimeZone; }
            set { _TimeZone = value; }
        }
        /// <summary>
        /// Keeps any wire fields whose tags this class does not declare, so they are written back
        /// out when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
