/*
 * Holds an alliance shop's state: prestige points, the items on offer with their limited stock,
 * and a time-windowed history of additions and purchases. The game-data constructor seeds items
 * from DeepClone of the initial list rather than the list itself, and it reads the history window
 * length from game constants. GetAllianceShopHistory and both stock-changing methods first drop
 * events older than that window, measured against UtcNow ticks. Prices are not stored;
 * GetAllianceShopItems looks them up in game data on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Common.GD;
using ProtoBuf;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming

namespace MelteLio.StrategyX.Common.Api {
    [Serializable]
    [ProtoContract(Name = @"AllianceShop")]
    [XmlType(TypeName = "AllianceShop")]
    public class AllianceShop : global::ProtoBuf.IExtensible {
        private ulong _PrestigePoints;
        /// <summary>
        /// Length of the history window in hours. With 0, every event older than the current tick
        /// is dropped at the next cleanup.
        /// </summary>
        private int _AllianceShopHistoryHours;
        private List<AllianceShopEvent> _AllianceShopHistory = new List<AllianceShopEvent>();

        [ProtoMember(1, IsRequired = true, Name = @"PrestigePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("PrestigePoints", Order = 1)]
        public ulong PrestigePoints {
            get { return _PrestigePoints; }
            set { _PrestigePoints = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"AllianceShopHistoryHours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("AllianceShopHistoryHours", Order = 2)]
        public int AllianceShopHistoryHours {
            get { return _AllianceShopHistoryHours; }
            set { _AllianceShopHistoryHours = value; }
        }

        [ProtoMember(3, Name = @"AllianceShopHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceShopHistory", Order = 3)]
        public List<AllianceShopEvent> AllianceShopHistory {
            get { return _AllianceShopHistory; }
            set { _AllianceShopHistory = value; }
        }

        private List<ItemPresentInTheAllianceShop> _AllianceShopItems = new List<ItemPresentInTheAllianceShop>();

        [ProtoMember(4, Name = @"AllianceShopItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceShopItems", Order = 4)]
        public List<ItemPresentInTheAllianceShop> AllianceShopItems {
            get { return _AllianceShopItems; }
            set { _AllianceShopItems = value; }
        }

        public AllianceShop(IGameDataStorage gameDataStorage) {
            PrestigePoints = 0;
            AllianceShopItems = gameDataStorage.GetInitialAllianceShopItems().DeepClone(); 
            AllianceShopHistory = new List<AllianceShopEvent>();
            AllianceShopHistoryHours = gameDataStorage.GetGameConsts().AlianceShopHistoryHours;
        }

        /// <summary>
        /// Parameterless constructor for serializers: the lists keep their field initializers and
        /// the counters stay 0.
        /// </summary>
        public AllianceShop() {
        }

        public List<AllianceShopEvent> GetAllianceShopHistory() {
            // Cleanup runs on read, so the caller gets the live history list with stale entries
            // already removed.
            RemoveOutdatedAllianceShopEvents();

            return AllianceShopHistory;
        }

        private void RemoveOutdatedAllianceShopEvents() {
            // TicksPerHour is 36,000,000,000, so with a 24-hour window, events more than
            // 864,000,000,000 ticks old are removed. An event exactly at the limit is kept because
            // the test is strictly greater.
            AllianceShopHistory.RemoveAll(x => DateTime.UtcNow.Ticks - x.TimeOfEventTicks > TimeSpan.TicksPerHour * AllianceShopHistoryHours);
        }

        /// <summary>
        /// Builds a fresh transfer object on each call. Stock and the limited flag come from the
        /// stored item, and both prices come from game data by ItemId.
        /// </summary>
        public AllianceShopItems GetAllianceShopItems(IGameDataStorage gameDataStorage) {
            var s = new AllianceShopItems();
            foreach (var item in AllianceShopItems) {
                s.Items.Add(new AllianceShopItem {
                    IsLimited = item.LimitedQuantity.IsLimited,
                    ItemId = item.ItemId,
                    LoyaltyPointsPrice = gameDataStorage.GetLoyaltyPointsPriceForTheItem(new ItemId(item.ItemId)),
                    PrestigePointsPrice = gameDataStorage.GetPrestigePointsPriceForTheItem(new ItemId(item.ItemId)),
                    Quantity = item.LimitedQuantity.Quantity
                });
            }
            return s;
        }

        public void RemoveItemsFromAllianceShop(string itemId, ulong quantity, UserInfoCropped userInfoCropped) {
            // An item not in the shop, or one with unlimited stock, keeps its quantity, but the
            // event is still recorded.
            var item = AllianceShopItems.FirstOrDefault(x => x.ItemId.Equals(itemId));
            if (item != null && item.LimitedQuantity.IsLimited) {
                item.LimitedQuantity.Quantity -= quantity;
            }
            RemoveOutdatedAllianceShopEvents();
            AllianceShopHistory.Add(new AllianceShopEvent {
                IsAddedOrBought = false,
                ItemId = itemId,
                Quantity = quantity,
                User = userInfoCropped,
                TimeOfEventTicks = DateTime.UtcNow.Ticks
            });
        }

        /// <summary>
        /// Mirrors removal, except that stock is increased and the given prestige cost is taken
        /// from the alliance's points.
        /// </summary>
        public void AddItemsToAllianceShop(string itemId, ulong quantity, ulong prestigePointsCost, UserInfoCropped userInfoCropped) {
            var item = AllianceShopItems.FirstOrDefault(x => x.ItemId.Equals(itemId));
            if (item != null && item.LimitedQuantity.IsLimited) {
                item.LimitedQuantity.Quantity += quantity;
            }
            // Points are deducted even when the item is absent or unlimited.
            PrestigePoints -= prestigePointsCost;
            RemoveOutdatedAllianceShopEvents();
            AllianceShopHistory.Add(new AllianceShopEvent {
                IsAddedOrBought = true,
                ItemId = itemId,
                Quantity = quantity,
                User = userInfoCropped,
                TimeOfEventTicks = DateTime.UtcNow.Ticks
            });
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
