/*
 * Bundles an equipment item uid and one gem slot number into a two-field message that both
 * protobuf-net and XmlSerializer can read. The protobuf tag numbers and the XmlElement Order
 * values agree, so both formats write the item first and the slot second.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DestroyGemRequest")]
    [XmlType(TypeName="DestroyGemRequest")]
    public class DestroyGemRequest : global::ProtoBuf.IExtensible
    {
        private EquipmentItemUid _EquipmentItemUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EquipmentItemUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("EquipmentItemUid", Order=1)]
        public EquipmentItemUid EquipmentItemUid
        {
            get { return _EquipmentItemUid; }
            set { _EquipmentItemUid = value; }
        }
        private int _GemSlot;
        /// <summary>
        /// GemSlot is written as a plain varint, so slot 2 takes one byte but a negative slot such
        /// as -1 takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"GemSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("GemSlot", Order=2)]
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
