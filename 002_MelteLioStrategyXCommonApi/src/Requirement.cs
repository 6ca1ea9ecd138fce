/*
 * Describes one requirement. It has a required type value plus optional slots for an inventory
 * item id and count, a building with level, a research with level, and a hero talent with level.
 * The class does not check which slots belong to which type; whatever is set gets written.
 * Optional slots left at their defaults are omitted on the wire and read back as those defaults.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"Requirement")]
    [XmlType(TypeName = "Requirement")]
    public class Requirement : IExtensible
    {
        public Requirement() {}
        
        /// <summary>
        /// The enum is written as a varint of its underlying value. IsRequired makes it present
        /// even at the enum's zero value.
        /// </summary>
        private RequirementType _RequirementType;
        [ProtoMember(1, IsRequired = true, Name = @"RequirementType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("RequirementType", Order = 1)]
        public RequirementType RequirementType
        {
            get { return _RequirementType; }
            set { _RequirementType = value; }
        }
        /// <summary>
        /// Defaults to "", matching DefaultValue, so an empty id is left out when writing and an
        /// absent tag 2 reads back as "".
        /// </summary>
        private string _InventoryId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"InventoryId", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement("InventoryId", Order = 2)]
        public string InventoryId
        {
            get { return _InventoryId; }
            set { _InventoryId = value; }
        }
        /// <summary>
        /// Unsigned varint under tag 3: a count of 1 takes one byte and 300 takes two.
        /// </summary>
        private ulong _InventoryCount = 0;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"InventoryCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0f)]
        [XmlElement("InventoryCount", Order = 3)]
        public ulong InventoryCount
        {
            get { return _InventoryCount; }
            set { _InventoryCount = value; }
        }
        /// <summary>
        /// Null by default. protobuf-net writes nothing for a null reference, so tags 4, 5 and 6
        /// appear only for the objects actually set.
        /// </summary>
        private BuildingWithLevel _Building = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Building", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("Building", Order = 4)]
        public BuildingWithLevel Building
        {
            get { return _Building; }
            set { _Building = value; }
        }
        private ResearchWithLevel _ResearchRequirement = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"ResearchRequirement", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("ResearchRequirement", Order = 5)]
        public ResearchWithLevel ResearchRequirement
        {
            get { return _ResearchRequirement; }
            set { _ResearchRequirement = value; }
        }
        /// <summary>
        /// Holds one HeroTalentWithLevel, not a list.
        /// </summary>
        private HeroTalentWithLevel _TalentRequirements = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"TalentRequirements", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("TalentRequirements", Order = 6)]
        public HeroTalentWithLevel TalentRequirements
        {
            get { return _TalentRequirements; }
            set { _TalentRequirements = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
