/*
 * Carries a timer's string identifier in protobuf and XML messages, with value equality so ids can
 * serve as dictionary or set keys.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="TimerId"), XmlType(TypeName="TimerId")]
    public class TimerId : IExtensible
    {
        private string _Id;
        private IExtension extensionObject;

        public TimerId(string id)
        {
            _Id = id;
        }

        public TimerId()
        {
        }

        /// <summary>
        /// Two ids match only when the strings match and the extension objects are equal by
        /// object.Equals, so ids with differing unknown protobuf fields can compare unequal.
        /// </summary>
        protected bool Equals(TimerId other)
        {
            return string.Equals(_Id, other._Id) && Equals(extensionObject, other.extensionObject);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check: an instance of a derived type never equals a plain TimerId.
            if (obj.GetType() != GetType()) return false;

            return Equals((TimerId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((_Id != null ? _Id.GetHashCode() : 0) * 397) ^ (extensionObject != null ? extensionObject.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// For example, an id of "abc" prints as TimerId:abc.
        /// </summary>
        public override string ToString()
        {
            return $"TimerId:{Id}";
        }

        [ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public string Id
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
