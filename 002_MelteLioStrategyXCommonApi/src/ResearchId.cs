/*
 * Wraps a research id string with value equality, so two instances holding the same text compare
 * equal, hash alike and can serve as dictionary keys.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"ResearchId")]
    [Serializable, XmlType(TypeName = "ResearchId")]
    public class ResearchId : IExtensible
    {
        private string _Id;

        private IExtension extensionObject;

        public ResearchId(string id)
        {
            _Id = id;
        }

        public ResearchId()
        {
        }

        protected bool Equals(ResearchId other)
        {
            // Static string.Equals compares ordinally and is null-safe, so two ids that both hold
            // null are equal.
            return string.Equals(_Id, other._Id);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check, so a subclass instance never equals a plain ResearchId even with
            // the same text.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ResearchId)obj);
        }

        public override int GetHashCode()
        {
            // Null maps to 0, which agrees with Equals treating two null ids as equal.
            return _Id != null ? _Id.GetHashCode() : 0;
        }

        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.Default)]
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
