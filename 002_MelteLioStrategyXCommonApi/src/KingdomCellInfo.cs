/*
 * Groups six optional parts of a kingdom cell: two UserInfoCropped values, a ResourceState, an
 * ItemBag list, a SustainedAttackStreak and a PassiveRuinsCellInfo. Each single-valued member
 * defaults to null and is written only when set, while Loot starts empty. The tag numbers fix the
 * wire and XML order as CityOwnerInfo, ResourceStorage, Loot, MarchOwnerInfo, CurrentStreak and
 * RuinsCellInfo, whatever order they are declared in.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KingdomCellInfo")]
    [XmlType(TypeName="KingdomCellInfo")]
    public class KingdomCellInfo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The null initializer matches DefaultValue(null), so a null value is never sent, and a
        /// message without field 1 leaves this null on read.
        /// </summary>
        private UserInfoCropped _CityOwnerInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CityOwnerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("CityOwnerInfo", Order=1)]
        public UserInfoCropped CityOwnerInfo
        {
            get { return _CityOwnerInfo; }
            set { _CityOwnerInfo = value; }
        }
        private ResourceState _ResourceStorage = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResourceStorage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("ResourceStorage", Order=2)]
        public ResourceState ResourceStorage
        {
            get { return _ResourceStorage; }
            set { _ResourceStorage = value; }
        }
        /// <summary>
        /// Starts as an empty list that deserialization can append to. Each ItemBag goes out as its
        /// own tag-3 sub-message, and an empty list writes nothing. Merging into an instance that
        /// already holds loot appends to it rather than replacing it.
        /// </summary>
        private List<ItemBag> _Loot = new List<ItemBag>();
        /// <summary>
        /// In XML, XmlElement on a list emits each item as a sibling Loot element with no wrapping
        /// element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"Loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Loot", Order=3)]
        public List<ItemBag> Loot
        {
            get { return _Loot; }
            set { _Loot = value; }
        }
        private SustainedAttackStreak _CurrentStreak = null;
        /// <summary>
        /// Tag 5 and Order 5 place CurrentStreak after MarchOwnerInfo (tag 4) in both formats, even
        /// though it is declared earlier.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"CurrentStreak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("CurrentStreak", Order=5)]
        public SustainedAttackStreak CurrentStreak
        {
            get { return _CurrentStreak; }
            set { _CurrentStreak = value; }
        }
        private UserInfoCropped _MarchOwnerInfo = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"MarchOwnerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("MarchOwnerInfo", Order=4)]
        public UserInfoCropped MarchOwnerInfo
        {
            get { return _MarchOwnerInfo; }
            set { _MarchOwnerInfo = value; }
        }
        private PassiveRuinsCellInfo _RuinsCellInfo = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"RuinsCellInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("RuinsCellInfo", Order=6)]
        public PassiveRuinsCellInfo RuinsCellInfo
        {
            get { return _RuinsCellInfo; }
            set { _RuinsCellInfo = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
