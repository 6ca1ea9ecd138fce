/*
 * Wraps a list of ResearchDescriptor entries in one protobuf-net and XmlSerializer contract, so a
 * whole set of descriptors is written or read as a single message.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name="ResearchesDescriptorsList")]
    [Serializable]
    [XmlType(TypeName = "ResearchesDescriptorsList")]
    public class ResearchesDescriptorsList : IExtensible
    {
        
        /// <summary>
        /// Starts empty, so a message with no entries decodes to an empty list rather than null.
        /// Decoded descriptors are added in wire order.
        /// </summary>
        private List<ResearchDescriptor> _Descriptors = new List<ResearchDescriptor>();
        [ProtoMember(1, IsRequired = false, Name = @"Descriptors", DataFormat = DataFormat.Default)]
        [XmlElement("Descriptors", Order = 1)]
        public List<ResearchDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
