/*
 * Identifies a march by a fresh ProtoGuid plus its owner, which is either a user or an alliance
 * hall. The two factory methods each set one owner field, and the IsUserMarch and
 * IsAllianceHallMarch flags, the persistence id and ToString all branch on whether UserId is null.
 * Equality and hashing cover the guid and both owner fields, so the type can key dictionaries and
 * sets.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"MarchId")]
    [Serializable, XmlType(TypeName = "MarchId")]
    public class MarchId : IExtensible
    {
        private ProtoGuid _Id;

        /// <summary>
        /// Left null unless set by GetNewUserMarchId or the setter; a null value here sends
        /// GetPersistenceId and ToString down the hall branch.
        /// </summary>
        private UserId _UserId = null;

        private AllianceHallId _HallId = null;

        private IExtension extensionObject;

        /// <summary>
        /// Each call draws a new guid, so two calls for the same user give unequal ids.
        /// </summary>
        public static MarchId GetNewUserMarchId(UserId userId)
        {
            return new MarchId
            {
                _UserId = userId,
                _Id = ProtoGuid.NewGuid()
            };
        }

        public static MarchId GetNewAllianceHallMarchId(AllianceHallId allianceHallId)
        {
            return new MarchId
            {
                _HallId = allianceHallId,
                _Id = ProtoGuid.NewGuid()
            };
        }

        /// <summary>
        /// Returns the persistence id unchanged, so the actor name and the stored id are the same
        /// string.
        /// </summary>
        public string GetActorName()
        {
            return GetPersistenceId();
        }

        public bool IsUserMarch => UserId != null;

        public bool IsAllianceHallMarch => HallId != null;

        /// <summary>
        /// Branches on UserId alone, so a march with both owners set is formatted as a user march.
        /// </summary>
        public string GetPersistenceId()
        {
            if (UserId == null)
                return string.Format("K:{0}_AH:{1}_M:{2}", _HallId.Id, _HallId.Id, Id);
            else
                return string.Format("U:{0}_M:{1}", UserId.Id, Id);
        }

        public override string ToString()
        {
            if (UserId == null)
                return string.Format("AllianceHall:{0}, March:{1}", _HallId.Id, Id);
            else
                return string.Format("User:{0}, March:{1}", UserId.Id, Id);

        }

        /// <summary>
        /// Static object.Equals treats two nulls as equal, so two hall marches match on their null
        /// UserId and differ only by guid or hall.
        /// </summary>
        protected bool Equals(MarchId other)
        {
            return Equals(_Id, other._Id)
                   && Equals(_UserId, other._UserId)
                   && Equals(_HallId, other._HallId);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((MarchId) obj);
        }

        /// <summary>
        /// Combines the three field hashes by multiplying by 397 and XOR-ing, with null fields
        /// adding 0. For a user march with guid hash g and user hash u the result is
        /// ((g*397)^u)*397, because the null hall contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap instead of throwing if the project enables
            // overflow checking.
            unchecked
            {
                int hashCode = (_Id != null ? _Id.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (_UserId != null ? _UserId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (_HallId != null ? _HallId.GetHashCode() : 0);
                return hashCode;
            }
        }

        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public ProtoGuid Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"UserId", DataFormat = DataFormat.Default)]
        [XmlElement("UserId", Order = 2)]
        public UserId UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"HallId", DataFormat = DataFormat.Default)]
        [XmlElement("HallId", Order = 3)]
        public AllianceHallId HallId
        {
            get { return _HallId; }
            set { _HallId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
