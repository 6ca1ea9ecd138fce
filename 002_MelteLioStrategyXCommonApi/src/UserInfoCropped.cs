/*
 * Holds a cropped user profile for protobuf and XML messages, and TopUsersResponse carries a page
 * of these profiles with a flag for further pages. GetUserShortInfo projects a subset of the
 * fields into a new UserShortInfo, which FillParticipantInfo places into a ladder entry. Optional
 * protobuf fields rely on field initializers that mirror their DefaultValue attributes, because
 * protobuf-net skips writing a value equal to its default and does not set it when reading. Tag
 * numbers are out of source order and are fixed on the wire, so they must not be renumbered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="UserInfoCropped"), XmlType(TypeName="UserInfoCropped")]
    public class UserInfoCropped : ILadderParticipantInfo, IExtensible
    {
        private UserId _UserId;
        private string _UserName;
        private long _Influence;
        private int _CitadelLevel;
        private UserAvatarInfo _UserAvatarInfo;
        private KingdomLocation _UserLocation;
        private bool _IsShielded;
        private string _CityName;
        /// <summary>
        /// Empty string, not null, when the sender omits the field, matching DefaultValue("").
        /// </summary>
        private string _SocialId = "";
        private long _LastLoginTimeUtcTicks = 0L;
        private int _KingdomId;
        private AllianceInfoCropped _AllianceInfo = null;
        /// <summary>
        /// Chief is both the initializer and the DefaultValue, so a Chief rank is never written and
        /// a reader that finds no field sees Chief.
        /// </summary>
        private AllianceMemberRank _Rank = AllianceMemberRank.Chief;
        /// <summary>
        /// Repeated fields start as empty lists so callers can add to them without a null check;
        /// protobuf-net appends decoded items to the existing list.
        /// </summary>
        private List<int> _AllianceMemberRoles = new List<int>();
        private List<string> _SocialIds = new List<string>();
        private bool _IsActive = false;
        private bool _IsOnline = false;
        private IExtension extensionObject;

        /// <summary>
        /// Builds a fresh UserShortInfo on each call. AllianceTag is null when the user has no
        /// alliance, only the single SocialId is carried and not SocialIds, and the UserId instance
        /// is shared rather than copied.
        /// </summary>
        public UserShortInfo GetUserShortInfo()
        {
            return new UserShortInfo()
            {
                AllianceTag = _AllianceInfo?.AllianceTag,
                SocialId = _SocialId,
                UserAvatarInfo = _UserAvatarInfo,
                UserId = _UserId,
                UserName = _UserName,
                KingdomId = KingdomId
            };
        }

        /// <summary>
        /// Unlike UserShortInfo, which stores itself, this writes a newly built projection, so
        /// later edits here reach the entry only through shared references such as UserId.
        /// </summary>
        public void FillParticipantInfo(ref LadderParticipantInfo participantInfo)
        {
            participantInfo.UserShortInfo = GetUserShortInfo();
        }

        [ProtoMember(1, IsRequired = true, Name = "UserId", DataFormat = DataFormat.Default)]
        [XmlElement("UserId", Order = 1)]
        public UserId UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "UserName", DataFormat = DataFormat.Default)]
        [XmlElement("UserName", Order = 2)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// Tags run 1, 2, then 5 onward; 3 and 4 belong to AllianceInfo and Rank further down.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = "Influence", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Influence", Order = 5)]
        public long Influence
        {
            get { return _Influence; }
            set { _Influence = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = "CitadelLevel", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("CitadelLevel", Order = 6)]
        public int CitadelLevel
        {
            get { return _CitadelLevel; }
            set { _CitadelLevel = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = "UserAvatarInfo", DataFormat = DataFormat.Default)]
        [XmlElement("UserAvatarInfo", Order = 7)]
        public UserAvatarInfo UserAvatarInfo
        {
            get { return _UserAvatarInfo; }
            set { _UserAvatarInfo = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = "UserLocation", DataFormat = DataFormat.Default)]
        [XmlElement("UserLocation", Order = 8)]
        public KingdomLocation UserLocation
        {
            get { return _UserLocation; }
            set { _UserLocation = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = "SocialId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement("SocialId", Order = 9)]
        public string SocialId
        {
            get { return _SocialId; }
            set { _SocialId = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = "IsShielded", DataFormat = DataFormat.Default)]
        [XmlElement("IsShielded", Order = 10)]
        public bool IsShielded
        {
            get { return _IsShielded; }
            set { _IsShielded = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = "CityName", DataFormat = DataFormat.Default)]
        [XmlElement("CityName", Order = 11)]
        public string CityName
        {
            get { return _CityName; }
            set { _CityName = value; }
        }

        /// <summary>
        /// Stays 0 when the sender omits it, because the initializer and DefaultValue agree.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = "LastLoginTimeUtcTicks", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        [XmlElement("LastLoginTimeUtcTicks", Order = 12)]
        public long LastLoginTimeUtcTicks
        {
            get { return _LastLoginTimeUtcTicks; }
            set { _LastLoginTimeUtcTicks = value; }
        }

        [ProtoMember(13, IsRequired = true, Name = "KingdomId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("KingdomId", Order = 13)]
        public int KingdomId
        {
            get { return _KingdomId; }
            set { _KingdomId = value; }
        }

        /// <summary>
        /// Optional: omitted when null, which is also the initializer's value.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "AllianceInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("AllianceInfo", Order = 3)]
        public AllianceInfoCropped AllianceInfo
        {
            get { return _AllianceInfo; }
            set { _AllianceInfo = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "Rank", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(AllianceMemberRank.Chief)]
        [XmlElement("Rank", Order = 4)]
        public AllianceMemberRank Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }

        /// <summary>
        /// IsPacked is not set, so each role is written as its own tagged varint.
        /// </summary>
        [ProtoMember(14, Name = "AllianceMemberRoles", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("AllianceMemberRoles", Order = 14)]
        public List<int> AllianceMemberRoles
        {
            get { return _AllianceMemberRoles; }
            set { _AllianceMemberRoles = value; }
        }

        [ProtoMember(15, Name = "SocialIds", DataFormat = DataFormat.Default)]
        [XmlElement("SocialIds", Order = 15)]
        public List<string> SocialIds
        {
            get { return _SocialIds; }
            set { _SocialIds = value; }
        }

        /// <summary>
        /// IsActive and IsOnline default to false in both the initializer and DefaultValue, so
        /// false is never written.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = "IsActive", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        [XmlElement("IsActive", Order = 16)]
        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = "IsOnline", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        [XmlElement("IsOnline", Order = 17)]
        public bool IsOnline
        {
            get { return _IsOnline; }
            set { _IsOnline = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Paging response: TopUsers holds the current page and HasMore signals further pages.
    /// </summary>
    [Serializable, ProtoContract(Name="TopUsersResponse"), XmlType(TypeName="TopUsersResponse")]
    public class TopUsersResponse : ISupportsPaging, IExtensible
    {
        private List<UserInfoCropped> _TopUsers = new List<UserInfoCropped>();
        private bool _HasMore;
        private int _MyLevel;
        private IExtension extensionObject;

        [ProtoMember(1, Name = "TopUsers", DataFormat = DataFormat.Default)]
        [XmlElement("TopUsers", Order = 1)]
        public List<UserInfoCropped> TopUsers
        {
            get { return _TopUsers; }
            set { _TopUsers = value; }
        }

        /// <summary>
        /// Required, so false is written explicitly rather than omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "HasMore", DataFormat = DataFormat.Default)]
        [XmlElement("HasMore", Order = 2)]
        public bool HasMore
        {
            get { return _HasMore; }
            set { _HasMore = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "MyLevel", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("MyLevel", Order = 3)]
        public int MyLevel
        {
            get { return _MyLevel; }
            set { _MyLevel = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
