/*
 * Holds an amount per resource type and adds or subtracts another such set entry by entry.
 * ZeroResources is the usual starting point, since Increase and Decrease expect every type in the
 * argument to be present in this list already.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"ResourcesAmount")]
    [Serializable, XmlType(TypeName = "ResourcesAmount")]
    public class ResourcesAmount : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Builds a new list on each call, with one zero entry per ResourceType except UnknownResource, so
        /// callers may change it freely.
        /// </summary>
        public static ResourcesAmount ZeroResources
        {
            get
            {
                var result = new ResourcesAmount();
                result._Resources =
                    Enum.GetValues(typeof(ResourceType))
                        .Cast<ResourceType>()
                        .Except(new[] {ResourceType.UnknownResource})
                        .Select(x => new ResourceWithAmount {Amount = 0, ResourceType = x})
                        .ToList();
                return result;
            }
        }
        private List<ResourceWithAmount> _Resources = new List<ResourceWithAmount>();

        [ProtoMember(1, Name = @"Resources", DataFormat = DataFormat.Default)]
        [XmlElement("Resources", Order = 1)]
        public List<ResourceWithAmount> Resources
        {
            get { return _Resources; }
            set { _Resources = value; }
        }

        public void Decrease(ResourcesAmount amount)
        {
            // For each entry in amount, the first entry here with the same type is changed in
            // place; First throws InvalidOperationException when this list lacks that type.
            // Amounts are ulong.
            foreach (var res in amount._Resources)
            {
                (from x in Resources where x.ResourceType == res.ResourceType select x).First().Amount -= res.Amount;
            }
        }

        public void Increase(ResourcesAmount amount)
        {
            // If this holds a type at 10 and amount holds the same type at 3, it afterwards holds
            // 13; types absent from amount keep their value, and the argument itself is only read.
            foreach (var res in amount._Resources)
            {
                (from x in Resources where x.ResourceType == res.ResourceType select x).First().Amount += res.Amount;
            }
        }
        public bool IsEmpty()
        {
            // True for an empty list as well as for a list whose amounts are all 0.
            return _Resources.All(x => x.Amount == 0);
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
