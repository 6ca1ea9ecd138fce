/*
 * Bundles an equipment item uid, a slot number and an inventory item id into one message. The
 * numbers set the serialization order, not the declaration order. ExtractItemId is declared before
 * GemSlot but has tag 3 and Order 3, so protobuf-net writes EquipmentItemUid, GemSlot and then
 * ExtractItemId, and XmlSerializer emits the elements in that same sequence.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExtractGemRequest")]
    [XmlType(TypeName="ExtractGemRequest")]
    public class ExtractGemRequest : global::ProtoBuf.IExtensible
    {
        private EquipmentItemUid _EquipmentItemUid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EquipmentItemUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("EquipmentItemUid", Order=1)]
        public EquipmentItemUid EquipmentItemUid
        {
            get { return _EquipmentItemUid; }
            set { _EquipmentItemUid = value; }
        }
        private InventoryItemId _ExtractItemId;
        /// <summary>
        /// Renumbering this to 2 would clash with GemSlot's tag, and protobuf-net rejects a
        /// contract type that has duplicate field numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ExtractItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ExtractItemId", Order=3)]
        public InventoryItemId ExtractItemId
        {
            get { return _ExtractItemId; }
            set { _ExtractItemId = value; }
        }
        private int _GemSlot;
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
