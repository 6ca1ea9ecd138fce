namespace BundleManifests.Serializations
{
    /// <summary>
    /// Where a manifest entry's bundle loads from, with the entry's version hash and resource type.
    /// </summary>
    public class UriVersion
    {
        public string Hash;

        public string Uri;

        public BundleResourceType ResourceType;
    }
}
