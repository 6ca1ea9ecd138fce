/*
 * Defines UserShortInfo, the compact user summary placed in ladder entries, and Troop, a count of
 * one combat unit type. UserShortInfo inserts itself into a ladder entry. Troop converts to a
 * TroopDelta and has value equality over its unit type and amount. Both are protobuf and XML
 * contracts, and every field in both is marked required.
 */
using System;

using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="UserShortInfo"), XmlType(TypeName="UserShortInfo")]
    public class UserShortInfo: ILadderParticipantInfo, IExtensible
    {
        private UserId _UserId;
        private UserAvatarInfo _UserAvatarInfo;
        private string _UserName;
        private string _AllianceTag;
        private string _SocialId;
        private int _KingdomId;
        private IExtension extensionObject;

        /// <summary>
        /// Stores this very instance, so later changes to it show through the ladder entry.
        /// </summary>
        public void FillParticipantInfo(ref LadderParticipantInfo participantInfo)
        {
            participantInfo.UserShortInfo = this;
        }

        [ProtoMember(1, IsRequired = true, Name = "UserId", DataFormat = DataFormat.Default)]
        [XmlElement("UserId", Order = 1)]
        public UserId UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "UserAvatarInfo", DataFormat = DataFormat.Default)]
        [XmlElement("UserAvatarInfo", Order = 2)]
        public UserAvatarInfo UserAvatarInfo
        {
            get { return _UserAvatarInfo; }
            set { _UserAvatarInfo = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "UserName", DataFormat = DataFormat.Default)]
        [XmlElement("UserName", Order = 3)]
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// Can be null when built by UserInfoCropped.GetUserShortInfo for a user without an
        /// alliance.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = "AllianceTag", DataFormat = DataFormat.Default)]
        [XmlElement("AllianceTag", Order = 4)]
        public string AllianceTag
        {
            get { return _AllianceTag; }
            set { _AllianceTag = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = "SocialId", DataFormat = DataFormat.Default)]
        [XmlElement("SocialId", Order = 5)]
        public string SocialId
        {
            get { return _SocialId; }
            set { _SocialId = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = "KingdomId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("KingdomId", Order = 6)]
        public int KingdomId
        {
            get { return _KingdomId; }
            set { _KingdomId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name="Troop"), XmlType(TypeName="Troop")]
    public class Troop : IExtensible
    {
        private CombatUnitType _CombatUnitType;
        private ulong _Amount;
        private IExtension extensionObject;

        /// <summary>
        /// Rejects a null unit type up front; the parameterless constructor skips this check and
        /// leaves CombatUnitType null.
        /// </summary>
        public Troop(CombatUnitType combatUnitType, ulong amount)
        {
            if(combatUnitType == null)
                throw new ArgumentException("combatUnitType should be not null");

            CombatUnitType = combatUnitType;
            Amount = amount;
        }

        public Troop()
        {
        }

        /// <summary>
        /// Converts the unsigned amount into a signed delta, so 5 troops become +5;
        /// TroopDelta.Invert then gives -5 for removal.
        /// </summary>
        public TroopDelta ToDelta()
        {
            return new TroopDelta()
            {
                CombatUnitType = CombatUnitType,
                Delta = (long)Amount
            };
        }

        /// <summary>
        /// Both parts must match: the unit type by its own Equals and the amount exactly.
        /// </summary>
        public bool Equals(Troop troop)
        {
            return troop.CombatUnitType.Equals(CombatUnitType) && troop.Amount == Amount;
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
                return false;

            // GetHashCode is overridden to match, so equal troops hash alike in sets and
            // dictionaries.
            return obj is Troop && Equals((Troop)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same two fields as Equals; a null unit type contributes 0, so instances
                // from the parameterless constructor can still be hashed.
                return ((CombatUnitType?.GetHashCode() ?? 0) * 397) ^ Amount.GetHashCode();
            }
        }

        public string GetDescription()
        {
            // Amount comes first, followed by the unit type formatted through its ToString.
            return $"{Amount} troops of type {CombatUnitType}";
        }

        [ProtoMember(1, IsRequired = true, Name = "CombatUnitType", DataFormat = DataFormat.Default)]
        [XmlElement("CombatUnitType", Order = 1)]
        public CombatUnitType CombatUnitType
        {
            get { return _CombatUnitType; }
            set { _CombatUnitType = value; }
        }

        /// <summary>
        /// Unsigned amount, written as a varint under TwosComplement.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Amount", DataFormat = DataFormat.TwosComplement)]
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
