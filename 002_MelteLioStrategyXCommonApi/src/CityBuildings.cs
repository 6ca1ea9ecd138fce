/*
 * Wraps a list of buildings with their cells as a single message holding repeated field 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"CityBuildings")]
    [XmlType(TypeName = "CityBuildings")]
    public class CityBuildings : IExtensible
    {
        public CityBuildings() {}
        
        /// <summary>
        /// Starts as an empty list, so Add works at once and a message read with no entries gives
        /// an empty list rather than null. The setter replaces the list instance outright.
        /// </summary>
        private List<BuildingWithCell> _Buildings = new List<BuildingWithCell>();
        [ProtoMember(1, Name = @"Buildings", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Buildings", Order = 1)]
        public List<BuildingWithCell> Buildings
        {
            get { return _Buildings; }
            set { _Buildings = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
