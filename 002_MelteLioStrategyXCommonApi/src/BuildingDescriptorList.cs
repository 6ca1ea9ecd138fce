/*
 * Wraps a list of BuildingDescriptor so the whole set travels as one protobuf or XML message, with
 * each element written as its own repeated field 1.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract(Name = @"BuildingDescriptorList")]
    [System.Xml.Serialization.XmlType(TypeName = "BuildingDescriptorList")]
    public class BuildingDescriptorList : IExtensible
    {
        /// <summary>
        /// Created empty, so a message with no descriptors reads back as an empty list rather than
        /// null.
        /// </summary>
        private List<BuildingDescriptor> _Descriptors = new List<BuildingDescriptor>();

        [ProtoMember(1, Name = @"Descriptors", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Descriptors", Order = 1)]
        public List<BuildingDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
