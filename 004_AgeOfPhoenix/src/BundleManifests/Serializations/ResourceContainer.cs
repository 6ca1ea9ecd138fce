/*
 * Manifest root holding the resource list; in XML it appears as FilesCollection with res elements
 * under resources.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BundleManifests.Serializations
{
    [XmlRootAttribute("FilesCollection")]
    public class ResourceContainer
    {
        [XmlArray("resources")]
        [XmlArrayItem("res")]
        public List<Resource> list = new List<Resource>();
    }
}
