/*
 * Wraps an integer satellite identifier with value equality, so two instances with the same Id
 * compare equal and hash alike, for example as dictionary keys.
 */
using System;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"SatelliteId")]
    [XmlType(TypeName = "SatelliteId")]
    public class SatelliteId : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Id", Order = 1)]
        public int Id { get; set; }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Assumes other is not null. The public Equals checks for null and for the exact type
        /// before calling it.
        /// </summary>
        protected bool Equals(SatelliteId other)
        {
            return Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so a subclass instance never equals a SatelliteId with
            // the same Id.
            if (obj.GetType() != GetType()) return false;
            return Equals((SatelliteId) obj);
        }

        public override int GetHashCode()
        {
            // The hash is the Id itself. Id has a public setter, so it must not change while the
            // instance sits in a hashed collection.
            return Id;
        }
    }
}
