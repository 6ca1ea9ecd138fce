/*
 * A serializable list of inventory items with counts, carried by protobuf-net and XmlSerializer.
 * Append adds items and regroups by item id so that each id appears once with a summed count. Sub
 * lowers the counts of ids already present, and TotalItemsCount adds up all counts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [System.Serializable]
    [ProtoContract(Name = @"LootBag")]
    [XmlType(TypeName = @"LootBag")]
    public class LootBag : IExtensible
    {
        /// <summary>
        /// The list starts empty so a new bag never holds null, though the setter can replace it.
        /// </summary>
        private List<InventoryItem> _Items = new List<InventoryItem>();

        public LootBag()
        {
        }

        [ProtoMember(1, Name = @"Items", DataFormat = DataFormat.Default)]
        [XmlElement(@"Items", Order = 1)]
        public List<InventoryItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public static LootBag CreateEmptyBag()
        {
            return new LootBag();
        }

        public static LootBag CreateFromItem(InventoryItem item)
        {
            return new LootBag()
            {
                _Items = new List<InventoryItem>()
                {
                    item
                }
            };
        }

        public ulong TotalItemsCount
        {
            // The ulong seed makes the sum run in ulong, and an empty bag gives 0.
            get { return _Items.Aggregate<InventoryItem, ulong>(0, (res, item) => res + item.Count); }
        }

        public void Append(LootBag other)
        {
            // An empty bag returns before regrouping, so duplicates already in this bag stay as
            // they are.
            if (other.Items.Count == 0)
                return;
            Items.AddRange(other.Items);
            // GroupBy keeps first-appearance order and builds new InventoryItem objects that
            // replace the list, so [Food 5] plus [Food 3, Wood 2] becomes [Food 8, Wood 2].
            // References to the old list or its items no longer follow the bag.
            Items = Items.GroupBy(x => x.Itemid, ii => ii.Count)
                    .Select(x => new InventoryItem {Itemid = x.Key, Count = x.Aggregate((count1, count2) => count1 + count2)}).ToList();
        }

        public void Append(InventoryItem other)
        {
            Items.Add(other);
            Items = Items.GroupBy(x => x.Itemid, ii => ii.Count)
                         .Select(x => new InventoryItem { Itemid = x.Key, Count = x.Aggregate((count1, count2) => count1 + count2) }).ToList();
        }

        public void Sub(LootBag other)
        {
            foreach (var invItem in other.Items)
            {
                // Only the first entry with an equal id is reduced. Ids missing from this bag are
                // ignored, and entries brought to zero stay in the list.
                var existing = Items.FirstOrDefault(x => x.Itemid.Equals(invItem.Itemid));
                if (existing != null)
                {
                    existing.Count -= invItem.Count;
                }
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
