/*
 * Tracks per resource item how much was sent and received, plus overall sent and received totals,
 * as a protobuf-net and XML serializable list. GetEmptyInstance seeds one entry per element of
 * ItemIds.Resources. Add finds or appends the entry for an item id and raises one side of it.
 * ApplyIncrementalSnapshot adds another list's totals and replays its entries through Add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [XmlType(TypeName = "ResourceExchangeByKindStatisticList")]
    [ProtoContract(Name = "ResourceExchangeByKindStatisticList")]
    public class ResourceExchangeByKindStatisticList : IExtensible
    {
        /// <summary>
        /// Totals are added directly and per-item entries go through Add, which never touches the
        /// totals, so nothing is counted twice. A null snapshot leaves this list unchanged. For
        /// example, if item A here has Sent 5 and the snapshot has A with Sent 3 and Received 2
        /// plus a new item B with Sent 1, then A ends with Sent 8 and Received 2, and B is appended
        /// with Sent 1 and Received 0.
        /// </summary>
        public void ApplyIncrementalSnapshot(ResourceExchangeByKindStatisticList snapshot)
        {
            if (snapshot == null) return;
            _TotalSent += snapshot.TotalSent;
            _TotalReceived += snapshot.TotalReceived;
            foreach(ResourceExchangeByKindStatistics s in snapshot._List)
            {
                Add(s.ItemId.Id, s.Received, false);
                Add(s.ItemId.Id, s.Sent, true);
            }
        }

        public static ResourceExchangeByKindStatisticList GetEmptyInstance()
        {
            return new ResourceExchangeByKindStatisticList
            {
                TotalReceived = 0,
                TotalSent = 0,
                List = ItemIds.Resources.Select(x => new ResourceExchangeByKindStatistics {ItemId = new InventoryItemId {Id = string.Intern(x.ToString())}}).ToList()
            };
        }

        /// <summary>
        /// Finds the entry by linear search with case-sensitive ordinal string equality. An unknown
        /// itemId gets a new entry appended, so the list can grow beyond the seeded resources, and
        /// a count of 0 still creates that entry.
        /// </summary>
        public void Add(string itemId, ulong count, bool sent)
        {
            ResourceExchangeByKindStatistics stat = _List.FirstOrDefault(x => x.ItemId.Id.Equals(itemId));
            if (stat == null)
            {
                stat = new ResourceExchangeByKindStatistics {ItemId = new InventoryItemId {Id = itemId}};
                _List.Add(stat);
            }
            if (sent) stat.Sent += count;
            else stat.Received += count;
        }



        /// <summary>
        /// Starts as an empty list so a freshly constructed instance can take Add calls. Add and
        /// ApplyIncrementalSnapshot assume this field is non-null, including after the List setter
        /// replaces it.
        /// </summary>
        private List<ResourceExchangeByKindStatistics> _List = new List<ResourceExchangeByKindStatistics>();

        private ulong _TotalSent;

        private ulong _TotalReceived;

        /// <summary>
        /// Not marked IsRequired; an empty list writes nothing in protobuf form.
        /// </summary>
        [ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("List",Order = 1)]
        public List<ResourceExchangeByKindStatistics> List
        {
            get { return _List; }
            set { _List = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"TotalSent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TotalSent", Order = 2)]
        public ulong TotalSent
        {
            get { return _TotalSent; }
            set { _TotalSent = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"TotalReceived", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TotalReceived", Order = 3)]
        public ulong TotalReceived
        {
            get { return _TotalReceived; }
            set { _TotalReceived = value; }
        }
        #region Implementation of IExtensible

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
