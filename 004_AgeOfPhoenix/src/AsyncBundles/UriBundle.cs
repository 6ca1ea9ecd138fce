/*
 * Holds one bundle's name, hash, URI and dependency list; BundleResourceProvider passes the list
 * in empty and fills it afterwards, so callers see that same list object.
 */
using System.Collections.Generic;

namespace AsyncBundles
{
    public class UriBundle : IUriBundle
    {
        public UriBundle(string name, string hash, string uri, IList<UriBundle> dependencies)
        {
            Name = name;
            Hash = hash;
            Uri = uri;
            Dependencies = dependencies;
        }
        
        public string Name { get; private set; }
        public string Hash { get; private set; }
        public string Uri { get; private set; }
        public IList<UriBundle> Dependencies { get; private set; }
    }
}
