/*
 * Pairs a research id string with a level and gives the pair value equality, so it can key sets
 * and dictionaries of research levels.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"ResearchWithLevel")]
    [Serializable, XmlType(TypeName = "ResearchWithLevel")]
    public class ResearchWithLevel : IExtensible
    {
        private string _ResearchId;

        private int _Level;

        private IExtension extensionObject;

        public ResearchWithLevel(string researchId, int level)
        {
            // Interning lets equal ids share one string instance across many records;
            // string.Intern throws ArgumentNullException for null, so this constructor needs a
            // non-null id. Values assigned through the setter or by a deserializer are not
            // interned.
            _ResearchId = string.Intern(researchId);
            _Level = level;
        }

        public ResearchWithLevel()
        {
        }

        protected bool Equals(ResearchWithLevel other)
        {
            // Ordinal, null-safe comparison of the id together with an exact level match.
            return string.Equals(_ResearchId, other._ResearchId) && _Level == other._Level;
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ResearchWithLevel)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null id at level 5 gives (0*397)^5 = 5; an id with hash h at level 2 gives
                // (h*397)^2, wrapping on overflow inside unchecked.
                return ((_ResearchId != null ? _ResearchId.GetHashCode() : 0)*397) ^ _Level;
            }
        }

        [ProtoMember(1, IsRequired = true, Name = @"ResearchId", DataFormat = DataFormat.Default)]
        [XmlElement("ResearchId", Order = 1)]
        public string ResearchId
        {
            get { return _ResearchId; }
            set { _ResearchId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Level", Order = 2)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
