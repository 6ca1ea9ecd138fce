/*
 * Carries a single SocialActionKind value, ActionKind, as a required varint field under tag 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFBRedirectParamsRequest")]
    [XmlType(TypeName="GetFBRedirectParamsRequest")]
    public class GetFBRedirectParamsRequest : global::ProtoBuf.IExtensible
    {
        private SocialActionKind _ActionKind;
        /// <summary>
        /// Because the field is required, protobuf-net writes it even when ActionKind holds the
        /// enum's zero value, so the receiver gets an explicit value on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ActionKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("ActionKind", Order=1)]
        public SocialActionKind ActionKind
        {
            get { return _ActionKind; }
            set { _ActionKind = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
