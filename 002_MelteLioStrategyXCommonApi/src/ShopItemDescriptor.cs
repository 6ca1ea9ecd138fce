/*
 * Describes one shop entry: an id, the shop it belongs to, a gold price, loyalty and prestige
 * point values and three flags. It only holds data; ToString gives a short label made of the id
 * and the shop.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{

    [ProtoContract(Name = @"ShopItemDescriptor")]
    [Serializable, XmlType(TypeName = "ShopItemDescriptor")]
    public class ShopItemDescriptor : IExtensible
    {
        /// <summary>
        /// Used with _Shop to build the ToString label.
        /// </summary>
        private string _Id;

        private ulong _GoldPrice;

        private string _Shop;

        private bool _IsEnabled;

        private bool _EnabledAllianceShop;

        private ulong _LoyaltyPoints;

        private ulong _PrestigePoints;

        private bool _IsBasic;

        private IExtension extensionObject;

        public override string ToString()
        {
            // Null strings concatenate as empty, so an item with Id "a" and no shop prints "a - ".
            return _Id + " - " + _Shop;
        }

        /// <summary>
        /// Every one of the eight members is required, so protobuf-net writes each one even when it
        /// holds false, 0 or the default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Written as a varint, as are LoyaltyPoints and PrestigePoints.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"GoldPrice", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("GoldPrice", Order = 2)]
        public ulong GoldPrice
        {
            get { return _GoldPrice; }
            set { _GoldPrice = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"Shop", DataFormat = DataFormat.Default)]
        [XmlElement("Shop", Order = 3)]
        public string Shop
        {
            get { return _Shop; }
            set { _Shop = value; }
        }
        /// <summary>
        /// Bools use the default format, a one-byte varint of 0 or 1; EnabledAllianceShop and
        /// IsBasic are written the same way.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"IsEnabled", DataFormat = DataFormat.Default)]
        [XmlElement("IsEnabled", Order = 4)]
        public bool IsEnabled
        {
            get { return _IsEnabled; }
            set { _IsEnabled = value; }
        }
        [ProtoMember(5, IsRequired = true, Name = @"EnabledAllianceShop", DataFormat = DataFormat.Default)]
        [XmlElement("EnabledAllianceShop", Order = 5)]
        public bool EnabledAllianceShop
        {
            get { return _EnabledAllianceShop; }
            set { _EnabledAllianceShop = value; }
        }
        [ProtoMember(6, IsRequired = true, Name = @"LoyaltyPoints", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("LoyaltyPoints", Order = 6)]
        public ulong LoyaltyPoints
        {
            get { return _LoyaltyPoints; }
            set { _LoyaltyPoints = value; }
        }
        [ProtoMember(7, IsRequired = true, Name = @"PrestigePoints", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("PrestigePoints", Order = 7)]
        public ulong PrestigePoints
        {
            get { return _PrestigePoints; }
            set { _PrestigePoints = value; }
        }
        [ProtoMember(8, IsRequired = true, Name = @"IsBasic", DataFormat = DataFormat.Default)]
        [XmlElement("IsBasic", Order = 8)]
        public bool IsBasic
        {
            get { return _IsBasic; }
            set { _IsBasic = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
