/*
 * Holds one info entry per resource plus a tick stamp of the last update. GetZeroState builds the
 * starting state: one entry with zero amount and zero delta for each ResourceType other than
 * UnknownResource, stamped with the given local ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ProtoBuf;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"ResourceState")]
    [Serializable, XmlType(TypeName = "ResourceState")]
    public class ResourceState : IExtensible
    {

        public static ResourceState GetZeroState(LocalTicks currentTicks)
        {
            var result = new ResourceState();
            // Enum declaration order sets the list order; Except also removes repeated values, so
            // enum members sharing one number appear once.
            result._Resources =
                Enum.GetValues(typeof (ResourceType))
                    .Cast<ResourceType>()
                    .Except(new[] {ResourceType.UnknownResource})
                    .Select(x => new ResourceInfo {Amount = 0, ResourceType = x, Delta = 0})
                    .ToList();
            // Stores the raw tick count, so LastUpdateState equals currentTicks.Ticks right after
            // creation.
            result._LastUpdateState = currentTicks.Ticks;
            return result;
        }
        private long _LastUpdateState;

        private IExtension extensionObject;

        /// <summary>
        /// Initialised to an empty list, so the parameterless constructor and deserialization start
        /// from no entries rather than null.
        /// </summary>
        private List<ResourceInfo> _Resources = new List<ResourceInfo>();

        [ProtoMember(1, Name = @"Resources", DataFormat = DataFormat.Default)]
        [XmlElement("Resources", Order = 1)]
        public List<ResourceInfo> Resources
        {
            get { return _Resources; }
            set { _Resources = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"LastUpdateState", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("LastUpdateState", Order = 2)]
        public long LastUpdateState
        {
            get { return _LastUpdateState; }
            set { _LastUpdateState = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
