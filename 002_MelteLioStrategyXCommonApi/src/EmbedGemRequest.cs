/*
 * Names an equipment item, a gem and a slot number in a three-field message for protobuf-net and
 * XmlSerializer. The two nested values use the default format, so each one travels as a
 * length-prefixed sub-message inside this one, while GemSlot is a bare integer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EmbedGemRequest")]
    [XmlType(TypeName="EmbedGemRequest")]
    public class EmbedGemRequest : global::ProtoBuf.IExtensible
    {
        private EquipmentItemUid _EquipmentItemUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EquipmentItemUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("EquipmentItemUid", Order=1)]
        public EquipmentItemUid EquipmentItemUid
        {
            get { return _EquipmentItemUid; }
            set { _EquipmentItemUid = value; }
        }
        private GemId _GemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("GemId", Order=2)]
        public GemId GemId
        {
            get { return _GemId; }
            set { _GemId = value; }
        }
        private int _GemSlot;
        /// <summary>
        /// Tag 3 and Order 3 keep GemSlot last in both formats. Giving this integer GemId's tag 2
        /// would break any peer that reads tag 2 as a nested GemId message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"GemSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("GemSlot", Order=3)]
        public int GemSlot
        {
            get { return _GemSlot; }
            set { _GemSlot = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
