/*
 * Builds lookup tables from a parsed manifest. Each bundle becomes a UriBundle linked to the
 * UriBundle objects of the bundles it depends on, and each resource becomes a UriResource pointing
 * at its bundle. The constructor does all the work: it picks one representative resource per
 * bundle, resolves bundles depth first through ResolveDependency, then wraps every resource.
 * GetResource and GetBundle only look names up in the finished tables.
 */
using System.Collections.Generic;
using System.Linq;
using BundleManifests.Serializations;
using IO = System.IO;
using Sio = System.IO;

namespace AsyncBundles
{
    public class BundleResourceProvider : IBundleResourceProvider
    {
        public delegate string PathFormat(string path, Resource resource);

        /// <summary>
        /// Example: path "cache", Bundle "ui" and Hash "h1" give Path.Combine of "cache" and
        /// "ui/h1/ui", so the hash becomes a folder between two copies of the bundle name.
        /// </summary>
        public static readonly PathFormat DefaultFormat = (path, resource) =>
        {
            string versionedPath = string.Format("{0}/{1}/{2}", resource.Bundle, resource.Hash, resource.Bundle);
            return IO.Path.Combine(path, versionedPath);
        };

        private readonly Dictionary<string, UriBundle> _uriBundle;
        private readonly Dictionary<string, UriResource> _uriResource;

        /// <summary>
        /// Load Bundle and dependencies resource objects.
        /// </summary>
        /// <param name="container">Container with resources data defined in manifest.</param>
        /// <param name="uriFormat">Format uri delegate.</param>
        public BundleResourceProvider(ResourceContainer container,
            System.Func<Resource, string> uriFormat)
        {
            //generate bundle-resource map. Resource -> Bundle-[Resource]!!!
            Dictionary<string, Resource> bundleMap = new Dictionary<string, Resource>(); //bundle -> resource

            foreach (var resource in container.list)
            {
                // The first resource seen for a bundle supplies that bundle's hash, dependencies
                // and URI; later resources in the same bundle are ignored here.
                if (!bundleMap.ContainsKey(resource.Bundle))
                    bundleMap.Add(resource.Bundle, resource);
            }

            _uriBundle = new Dictionary<string, UriBundle>();
            // ToArray takes a snapshot because ResolveDependency removes entries from bundleMap
            // while this loop runs, and enumerating the live dictionary would throw.
            foreach (var bundlePair in bundleMap.ToArray())
            {
                ResolveDependency(bundlePair.Key, _uriBundle, bundleMap, uriFormat);
            }

            //construct some uriResource dependency
            _uriResource = new Dictionary<string, UriResource>();
            foreach (var resource in container.list)
            {
                // A repeated resource name keeps the last entry.
                _uriResource[resource.Name] = new UriResource(resource, uriFormat(resource), _uriBundle[resource.Bundle]);
            }
        }

        public UriResource GetResource(string resourceName)
        {
            UriResource uriResource;
            // Unknown names return null rather than throwing.
            _uriResource.TryGetValue(resourceName, out uriResource);
            return uriResource;
        }

        public UriBundle GetBundle(string bundleName)
        {
            UriBundle uriBundle;
            _uriBundle.TryGetValue(bundleName, out uriBundle);
            return uriBundle;
        }

        public IEnumerable<UriResource> Resources { get { return _uriResource.Values; } }

        /// <summary>
        /// Recursive resolve bundle dependency.
        /// </summary>
        /// <param name="bundleName">name of bundle.</param>
        /// <param name="result">result map</param>
        /// <param name="bundleMap">map <b-name,resource></param>
        /// <param name="uriFormat">Format for uri.</param>
        private void ResolveDependency(string bundleName, IDictionary<string, UriBundle> result,
            IDictionary<string, Resource> bundleMap, System.Func<Resource, string> uriFormat)
        {
            // Each bundle is stored in result before its dependencies are walked, so if A depends
            // on B and B on A the recursion stops here, and a shared dependency is built once.
            if (result.ContainsKey(bundleName))
                return;

            if (!bundleMap.ContainsKey(bundleName))
                return;
            
            var res = bundleMap[bundleName];
            bundleMap.Remove(bundleName);

            var node = new List<UriBundle>(); //[UrbBundles]
            result[bundleName] = new UriBundle(res.Bundle, res.Hash, uriFormat(res), node);

            if (res.Dependencies == null)
                return;

            foreach (string dependency in res.Dependencies)
            {
                ResolveDependency(dependency, result, bundleMap, uriFormat);
                node.Add(result[dependency]);
            }
        }
    }
}
