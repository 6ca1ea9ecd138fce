/*
 * Wraps one 64-bit value, LastActivationTicks, as a message for protobuf-net and XmlSerializer,
 * with an extension store for unknown fields.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FreeShieldActivationTicksChangedNotification")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"FreeShieldActivationTicksChangedNotification")]
    public partial class FreeShieldActivationTicksChangedNotification : global::ProtoBuf.IExtensible
    {
        public FreeShieldActivationTicksChangedNotification() {}

        /// <summary>
        /// TwosComplement writes the long as a plain varint, so 300 takes two bytes while any
        /// negative value takes ten. Changing the format breaks decoding of bytes already written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LastActivationTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"LastActivationTicks", Order = 1)]
        public long LastActivationTicks
        {
            get { return _LastActivationTicks; }
            set { _LastActivationTicks = value; }
        }
        /// <summary>
        /// The backing field sits after the property that uses it; neither serializer cares, since
        /// both follow the property's attributes.
        /// </summary>
        private long _LastActivationTicks;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
