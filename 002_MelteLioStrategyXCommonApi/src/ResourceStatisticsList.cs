/*
 * Keeps one ResourceChangeStatistics record per ResourceChangeType as a protobuf-net and XML
 * serializable list. GetEmptyInstance seeds a record for every value of the enum, and the indexer
 * looks records up by change type.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [XmlType(TypeName = "ResourceStatisticsList")]
    [ProtoContract(Name = "ResourceStatisticsList")]
    public class ResourceStatisticsList : IExtensible
    {
        public static ResourceStatisticsList GetEmptyInstance()
        {
            ResourceStatisticsList v = new ResourceStatisticsList();
            v.Statistics = Enum.GetValues(typeof(ResourceChangeType)).Cast<ResourceChangeType>().Select(x => new ResourceChangeStatistics { ChangeType = x }).ToList();
            return v;
        }

        /// <summary>
        /// Returns the first record whose ChangeType matches, or null when none matches, as on an
        /// instance created with new instead of GetEmptyInstance. A miss adds nothing, unlike the
        /// indexer of TroopByKindStatisticsList.
        /// </summary>
        public ResourceChangeStatistics this[ResourceChangeType index]
        {
            get
            {
                return _Statistics.FirstOrDefault(x => x.ChangeType == index);
            }
        }

        private List<ResourceChangeStatistics> _Statistics = new List<ResourceChangeStatistics>();
        [ProtoMember(1, Name = @"Statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Statistics", Order = 1)]
        public List<ResourceChangeStatistics> Statistics
        {
            get { return _Statistics; }
            set { _Statistics = value; }
        }
        #region Implementation of IExtensible

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
