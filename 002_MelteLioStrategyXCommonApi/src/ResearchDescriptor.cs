/*
 * Describes one research entry as a protobuf-net and XmlSerializer contract. It holds a string id,
 * an icon string, a maximum level, a list of ResearchLevelDescriptor entries, a
 * ResearchVisualGroup value and three ints: VisualTier, IndexInTier and InConnectionType. The
 * members use tags 1 to 8, with XML orders equal to the tags.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name="ResearchDescriptor")]
    [Serializable]
    [XmlType(TypeName = "ResearchDescriptor")]
    public class ResearchDescriptor : IExtensible
    {
        /// <summary>
        /// DataFormat.Default writes a string as a length-prefixed UTF-8 field. Both strings are
        /// marked required.
        /// </summary>
        private string _ResearchId;
        [ProtoMember(1, IsRequired = true, Name = @"ResearchId", DataFormat = DataFormat.Default)]
        [XmlElement("ResearchId", Order = 1)]
        public string ResearchId
        {
            get { return _ResearchId; }
            set { _ResearchId = value; }
        }
        
        private string _Icon;
        [ProtoMember(2, IsRequired = true, Name = @"Icon", DataFormat = DataFormat.Default)]
        [XmlElement("Icon", Order = 2)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        
        /// <summary>
        /// MaxLevel is stored apart from Levels, and this class does not tie it to Levels.Count.
        /// The two agree only if the code that fills the descriptor makes them agree.
        /// </summary>
        private int _MaxLevel;
        [ProtoMember(3, IsRequired = true, Name = @"MaxLevel", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("MaxLevel", Order = 3)]
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }
        
        /// <summary>
        /// Starts empty, so a descriptor read with no Levels entries has an empty list, not null.
        /// Each entry is a nested length-prefixed message, kept in wire order.
        /// </summary>
        private List<ResearchLevelDescriptor> _Levels= new List<ResearchLevelDescriptor>();
        [ProtoMember(4, IsRequired = false, Name = @"Levels", DataFormat = DataFormat.Default)]
        [XmlElement("Levels", Order = 4)]
        public List<ResearchLevelDescriptor> Levels
        {
            get { return _Levels; }
            set { _Levels = value; }
        }

        /// <summary>
        /// An enum under TwosComplement is written as the varint of its underlying integer.
        /// Renumbering ResearchVisualGroup members changes how existing data decodes.
        /// </summary>
        private ResearchVisualGroup _VisualGroup;
        [ProtoMember(5, IsRequired = true, Name = @"VisualGroup", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("VisualGroup", Order = 5)]
        public ResearchVisualGroup VisualGroup
        {
            get { return _VisualGroup; }
            set { _VisualGroup = value; }
        }
        
        private int _VisualTier;
        [ProtoMember(6, IsRequired = true, Name = @"VisualTier", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("VisualTier", Order = 6)]
        public int VisualTier
        {
            get { return _VisualTier; }
            set { _VisualTier = value; }
        }
        
        private int _IndexInTier;
        [ProtoMember(7, IsRequired = true, Name = @"IndexInTier", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("IndexInTier", Order = 7)]
        public int IndexInTier
        {
            get { return _IndexInTier; }
            set { _IndexInTier = value; }
        }
        
        private int _InConnectionType;
        [ProtoMember(8, IsRequired = true, Name = @"InConnectionType", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("InConnectionType", Order = 8)]
        public int InConnectionType
        {
            get { return _InConnectionType; }
            set { _InConnectionType = value; }
        }

        /// <summary>
        /// The same lazily created extension storage as in the other contracts, so unrecognised
        /// fields are kept across a read and a write.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
