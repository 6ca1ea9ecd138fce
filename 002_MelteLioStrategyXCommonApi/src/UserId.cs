/*
 * Wraps a numeric user id with value equality, so two instances with the same Id compare equal and
 * hash alike.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="UserId"), XmlType(TypeName="UserId")]
    public class UserId: IExtensible
    {
        private long _Id;
        private IExtension extensionObject;

        /// <summary>
        /// Only the id takes part; unlike TimerId, extension data is ignored, which keeps this
        /// consistent with GetHashCode.
        /// </summary>
        protected bool Equals(UserId other)
        {
            return _Id == other._Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Objects of a derived type never equal a plain UserId.
            if (obj.GetType() != GetType()) return false;

            return Equals((UserId) obj);
        }

        public override int GetHashCode()
        {
            return _Id.GetHashCode();
        }

        public override string ToString()
        {
            // An id of 42 prints as "Id: 42".
            return $"{nameof(Id)}: {Id}";
        }

        [ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Id", Order = 1)]
        public long Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
