/*
 * Pairs a manifest Resource with its formatted URI and the UriBundle that holds it; Name and
 * ResourceType are read from the Resource on each access, so they follow later changes to that
 * object.
 */
using BundleManifests;
using BundleManifests.Serializations;

namespace AsyncBundles
{
    public class UriResource
    {
        private readonly Resource _resource;
        private readonly string _uri;
        private readonly UriBundle _uriBundle;

        public UriResource(Resource resource, string uri, UriBundle uriBundle)
        {
            _resource = resource;
            _uri = uri;
            _uriBundle = uriBundle;
        }

        public string Uri { get { return _uri; } }
        public UriBundle Bundle { get { return _uriBundle; } }
        public BundleResourceType ResourceType { get { return _resource.ResourceType; } }
        public string Name { get { return _resource.Name; } }
    }
}
