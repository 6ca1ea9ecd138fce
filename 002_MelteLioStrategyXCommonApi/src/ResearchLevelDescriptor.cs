/*
 * Describes one level of a research: its level number, a list of requirements, numeric Influence,
 * XP, time, gold and complexity values, and a list of boosts, and it implements
 * IRequirementsProvider. It only holds data; no member computes anything, so all rules on these
 * values live with the code that reads them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"ResearchLevelDescriptor")]
    [Serializable, XmlType(TypeName = "ResearchLevelDescriptor")]
    public class ResearchLevelDescriptor : IRequirementsProvider, IExtensible
    {
        private int _Level;

        /// <summary>
        /// Starts as an empty list so a descriptor from the parameterless constructor, or read from
        /// a message without tag 2, still has a non-null list; the setter can still replace it with
        /// null.
        /// </summary>
        private List<Requirement> _Requirements = new List<Requirement>();

        /// <summary>
        /// (ulong)0.0 is just 0; it must stay equal to the DefaultValue on the property so
        /// protobuf-net treats an untouched field as the default.
        /// </summary>
        private ulong _Influence = (ulong) 0.0;

        private ulong _XP = (ulong) 0.0;

        private ulong _TimeInSecs;

        private ulong _Gold;

        private ulong _ComplexityWeight;

        private List<SimpleBoostValue> _Boosts = new List<SimpleBoostValue>();

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = true, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Level", Order = 1)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        /// <summary>
        /// A repeated field without IsRequired: an empty list writes nothing, and protobuf-net adds
        /// items it reads to the list already present.
        /// </summary>
        [ProtoMember(2, Name = @"Requirements", DataFormat = DataFormat.Default)]
        [XmlElement("Requirements", Order = 2)]
        public List<Requirement> Requirements
        {
            get { return _Requirements; }
            set { _Requirements = value; }
        }
        /// <summary>
        /// Optional with DefaultValue 0, so protobuf-net skips the field when it is 0 and a reader
        /// that finds it missing keeps the initialiser's 0; for example Influence 0 sends no bytes,
        /// while Influence 5 sends tag 3 with value 5. XP works the same way.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"Influence", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((ulong) 0.0)]
        [XmlElement("Influence", Order = 3)]
        public ulong Influence
        {
            get { return _Influence; }
            set { _Influence = value; }
        }
        [ProtoMember(4, IsRequired = false, Name = @"XP", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue((ulong) 0.0)]
        [XmlElement("XP", Order = 4)]
        public ulong XP
        {
            get { return _XP; }
            set { _XP = value; }
        }
        /// <summary>
        /// Required, so it is written even when 0, unlike Influence and XP; Gold and
        /// ComplexityWeight follow the same rule.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"TimeInSecs", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("TimeInSecs", Order = 5)]
        public ulong TimeInSecs
        {
            get { return _TimeInSecs; }
            set { _TimeInSecs = value; }
        }
        [ProtoMember(6, IsRequired = true, Name = @"Gold", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Gold", Order = 6)]
        public ulong Gold
        {
            get { return _Gold; }
            set { _Gold = value; }
        }
        [ProtoMember(7, IsRequired = true, Name = @"ComplexityWeight", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("ComplexityWeight", Order = 7)]
        public ulong ComplexityWeight
        {
            get { return _ComplexityWeight; }
            set { _ComplexityWeight = value; }
        }
        /// <summary>
        /// Handled like Requirements: starts empty, writes nothing when empty, and read items are
        /// added to the existing list.
        /// </summary>
        [ProtoMember(8, Name = @"Boosts", DataFormat = DataFormat.Default)]
        [XmlElement("Boosts", Order = 8)]
        public List<SimpleBoostValue> Boosts
        {
            get { return _Boosts; }
            set { _Boosts = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
