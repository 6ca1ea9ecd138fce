/*
 * Profile data for one user: cropped user info, hero name, level, skin, equipped gear, total
 * experience, seconds online, a statistics block and an active flag. GetDefaultValue builds a
 * filled-in starting instance, while the public constructor leaves every reference null and every
 * number zero. IsActive is the only optional field; the other eight are required and written on
 * every serialization.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"UserStats")]
    [XmlType(TypeName = "UserStats")]
    public class UserStats : IExtensible
    {
        /// <summary>
        /// Returns a new instance on each call, so callers can change it without affecting others.
        /// Nested objects are created empty, HeroLevel starts at 1, IsActive at true, TotalXp and
        /// SecondsOnline at 0, and UserInfo is left null. The statistics object gets empty attack,
        /// defense, military and resource parts and a maximal registered influence of 0.
        /// </summary>
        public static UserStats GetDefaultValue()
        {
            return new UserStats 
            {
                _EquippedGear = new EquipmentItems(),
_HeroLevel = 1,
_IsActive = true,
_NameInfo = new HeroNameInfo { Name = String.Empty},
_SecondsOnline = 0,
_SkinInfo = new HeroSkinInfo(),
_Statistic = new UserProfileStatistics { CompressedResourceStatistics = new CompressedResourceStatistics(),MaximalRegisteredInfluence = 0,MilitaryStatistics = new MilitaryStatistics(),TotalAttackStatistics = new AttackStatistics(),TotalDefenseStatistics = new DefenseStatistics()},
_UserInfo = null,
            };
        }
        public UserStats() {}
        
        private UserInfoCropped _UserInfo;
        [ProtoMember(1, IsRequired = true, Name = @"UserInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("UserInfo", Order = 1)]
        public UserInfoCropped UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }
        private HeroNameInfo _NameInfo;
        [ProtoMember(2, IsRequired = true, Name = @"NameInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("NameInfo", Order = 2)]
        public HeroNameInfo NameInfo
        {
            get { return _NameInfo; }
            set { _NameInfo = value; }
        }
        /// <summary>
        /// Unsigned varint. The default instance's level of 1 encodes in a single byte.
        /// </summary>
        private uint _HeroLevel;
        [ProtoMember(3, IsRequired = true, Name = @"HeroLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("HeroLevel", Order = 3)]
        public uint HeroLevel
        {
            get { return _HeroLevel; }
            set { _HeroLevel = value; }
        }
        private HeroSkinInfo _SkinInfo;
        [ProtoMember(4, IsRequired = true, Name = @"SkinInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("SkinInfo", Order = 4)]
        public HeroSkinInfo SkinInfo
        {
            get { return _SkinInfo; }
            set { _SkinInfo = value; }
        }
        private EquipmentItems _EquippedGear;
        [ProtoMember(5, IsRequired = true, Name = @"EquippedGear", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("EquippedGear", Order = 5)]
        public EquipmentItems EquippedGear
        {
            get { return _EquippedGear; }
            set { _EquippedGear = value; }
        }
        /// <summary>
        /// Unsigned varint covering the full ulong range, at most ten bytes.
        /// </summary>
        private ulong _TotalXp;
        [ProtoMember(6, IsRequired = true, Name = @"TotalXp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("TotalXp", Order = 6)]
        public ulong TotalXp
        {
            get { return _TotalXp; }
            set { _TotalXp = value; }
        }
        /// <summary>
        /// Tag 7 is not declared, so the tags run 1 to 6 and then 8 to 10. Any field 7 read from
        /// the wire ends up in the extension object.
        /// </summary>
        private long _SecondsOnline;
        [ProtoMember(8, IsRequired = true, Name = @"SecondsOnline", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("SecondsOnline", Order = 8)]
        public long SecondsOnline
        {
            get { return _SecondsOnline; }
            set { _SecondsOnline = value; }
        }
        /// <summary>
        /// Nested message, written as a whole inside tag 9 together with its attack, defense,
        /// military and resource parts.
        /// </summary>
        private UserProfileStatistics _Statistic;
        [ProtoMember(9, IsRequired = true, Name = @"Statistic", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Statistic", Order = 9)]
        public UserProfileStatistics Statistic
        {
            get { return _Statistic; }
            set { _Statistic = value; }
        }
        /// <summary>
        /// DefaultValue(false) means false is omitted on the wire and an absent tag 10 reads back
        /// as false, while true is written. A GetDefaultValue instance therefore carries IsActive
        /// true through a round trip.
        /// </summary>
        private bool _IsActive = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"IsActive", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(false)]
        [XmlElement("IsActive", Order = 10)]
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
