/*
 * One resource type paired with an unsigned amount, convertible into an InventoryItem whose id is
 * the resource type's name and whose count is the amount.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"ResourceWithAmount")]
    [Serializable, XmlType(TypeName = "ResourceWithAmount")]
    public class ResourceWithAmount : IExtensible
    {
        private ResourceType _ResourceType;

        private ulong _Amount;

        private IExtension extensionObject;

        public InventoryItem ToInventoryItem()
        {
            // Uses ToItemId, so the item id is the enum member name; an amount of 250 gives an
            // item with Count 250 under that name.
            return new InventoryItem
            {
                Count = _Amount,
                Itemid = _ResourceType.ToItemId()
            };
        }

        /// <summary>
        /// protobuf-net writes the enum as a varint of its number, while XmlSerializer writes the
        /// member name, so renaming a member keeps the protobuf data but changes the XML text and
        /// the item id.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ResourceType", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("ResourceType", Order = 1)]
        public ResourceType ResourceType
        {
            get { return _ResourceType; }
            set { _ResourceType = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"Amount", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Amount", Order = 2)]
        public ulong Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
