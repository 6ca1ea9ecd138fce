/*
 * One manifest entry; in XML the Hash field is written as the "ver" attribute, ResourceType as the
 * enum name, and Dependencies as bundle names.
 */
using System.Xml.Serialization;

namespace BundleManifests.Serializations
{
    public class Resource
    {
        [XmlAttribute("name")]
        public string Name;

        [XmlAttribute("ver")]
        public string Hash;

        [XmlAttribute("bundle")]
        public string Bundle;
        
        [XmlAttribute("type")]
        public BundleResourceType ResourceType;
        
        [XmlArray("dependencies")]
        [XmlArrayItem("bundle")]
        public string[] Dependencies;
    }
}
