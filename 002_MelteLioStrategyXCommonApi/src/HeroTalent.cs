/*
 * Describes hero talents. One class pairs a talent id string with its level, and a second wraps a
 * list of those pairs as repeated field 1. Both are protobuf-net and XmlSerializer contracts with
 * matching element order, and Requirement reuses the pair class for a single talent condition.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"HeroTalentWithLevel")]
    [XmlType(TypeName = "HeroTalentWithLevel")]
    public class HeroTalentWithLevel : IExtensible
    {
        public HeroTalentWithLevel() {}
        
        private string _TalentId;
        [ProtoMember(1, IsRequired = true, Name = @"TalentId", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("TalentId", Order = 1)]
        public string TalentId
        {
            get { return _TalentId; }
            set { _TalentId = value; }
        }
        /// <summary>
        /// Two's-complement varint: a level of 5 takes one byte, while any negative level takes
        /// ten. Because the field is required, a level of 0 is still written.
        /// </summary>
        private int _Level;
        [ProtoMember(2, IsRequired = true, Name = @"Level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Level", Order = 2)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name = @"HeroTalents")]
    [XmlType(TypeName = "HeroTalents")]
    public class HeroTalents : IExtensible
    {
        public HeroTalents() {}
        
        /// <summary>
        /// Starts empty, so entries can be added without setup and a message with no talents reads
        /// back as an empty list. XmlSerializer writes each entry as a sibling Talents element with
        /// no wrapping element.
        /// </summary>
        private List<HeroTalentWithLevel> _Talents = new List<HeroTalentWithLevel>();
        [ProtoMember(1, Name = @"Talents", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Talents", Order = 1)]
        public List<HeroTalentWithLevel> Talents
        {
            get { return _Talents; }
            set { _Talents = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
