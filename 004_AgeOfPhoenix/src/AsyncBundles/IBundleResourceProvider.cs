using System.Collections.Generic;

namespace AsyncBundles
{
    /// <summary>
    /// The resources and bundles a manifest lists, by name; an unknown name gives null.
    /// </summary>
    public interface IBundleResourceProvider
    {
        UriResource GetResource(string resourceName);
        UriBundle GetBundle(string bundleName);
        IEnumerable<UriResource> Resources { get; }
    }
}
