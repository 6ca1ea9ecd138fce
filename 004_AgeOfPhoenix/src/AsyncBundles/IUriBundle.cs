using System.Collections.Generic;

namespace AsyncBundles
{
    /// <summary>
    /// Where a bundle loads from, and the bundles it depends on.
    /// </summary>
    public interface IUriBundle
    {
        string Name { get; }
        string Hash { get; }
        string Uri { get; }
        IList<UriBundle> Dependencies { get; }
    }
}
