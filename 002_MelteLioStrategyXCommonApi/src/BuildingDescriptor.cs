/*
 * Describes one building kind as a data contract that both protobuf-net and XmlSerializer can read
 * and write: its BuildingType, a MaxLevel value, a Levels list and a Slot kind. Each protobuf tag
 * number equals the XML Order value of the same member, so both formats emit the four fields in
 * the same sequence. Protobuf fields whose tags are not declared here are kept in the extension
 * object and written back out.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract(Name = @"BuildingDescriptor")]
    [System.Xml.Serialization.XmlType(TypeName = "BuildingDescriptor")]
    public class BuildingDescriptor : IExtensible
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor, and protobuf-net calls it too,
        /// so the Levels initializer runs before any data is read.
        /// </summary>
        public BuildingDescriptor() {}
        private BuildingType _BuildingType;
        [ProtoMember(1, IsRequired = true, Name = @"BuildingType", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("BuildingType", Order = 1)]
        public BuildingType BuildingType
        {
            get { return _BuildingType; }
            set { _BuildingType = value; }
        }
        private int _MaxLevel;
        /// <summary>
        /// IsRequired makes protobuf-net write this value even when it is 0, instead of skipping it
        /// as a default.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"MaxLevel", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("MaxLevel", Order = 2)]
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }
        /// <summary>
        /// Starts empty so callers can Add without a null check; nothing here ties Levels.Count to
        /// MaxLevel.
        /// </summary>
        private List<BuildingLevelDescriptor> _Levels = new List<BuildingLevelDescriptor>();
        [ProtoMember(3, Name = @"Levels", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Levels", Order = 3)]
        public List<BuildingLevelDescriptor> Levels
        {
            get { return _Levels; }
            set { _Levels = value; }
        }

        private BuildingSlotKind _Slot;
        [ProtoMember(4, IsRequired = true, Name = @"Slot", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("Slot", Order = 4)]
        public BuildingSlotKind Slot
        {
            get { return _Slot; }
            set { _Slot = value; }
        }

        /// <summary>
        /// Holds protobuf fields with undeclared tags; Extensible.GetExtensionObject creates it
        /// lazily only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
