/*
 * Resolves sprite and resource names to bundle locations once the path loader has a manifest. When
 * loading completes, a task walks every manifest resource, makes one TexturePath per name under a
 * lock and dispatches its resolution, then fires a data-ready signal. Get hands out the same
 * TexturePath for a name every time: resolved on the spot if the manifest is known, or marked
 * missing on data-ready if the bulk pass has not resolved it by then. Callers wait on a path
 * through SubscribeOnReady.
 */
using System.Collections.Generic;
using System.IO;
using AsyncBundles;
using Utils.AsyncImage;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityTools.Threading;
using Utils;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Core
{
    public class GameResourcesPathProvider : IResourcePathProvider
    {
        private readonly Lifetime _lifetime;
        private readonly Signal _dataReady;
        private readonly Dictionary<string, TexturePath> _map = new Dictionary<string, TexturePath>();
        /// <summary>
        /// Guards _map, which the loading task and Get may touch at the same time.
        /// </summary>
        private object _lock = new object();

        private IBundleResourceProvider _result;

        public GameResourcesPathProvider(
            Lifetime lifetime,
            GameResourcesPathLoader loader,
            IDispatcher dispatcher)
        {
            _lifetime = lifetime;
            // A separate child definition owns the signal's lifetime, so it can be ended right
            // after the single fire.
            var dataReadyDefinition = Lifetimes.Define(lifetime);
            _dataReady = new Signal(dataReadyDefinition.Lifetime);
            loader.SubscribeOnLoaded(lifetime, () =>
            {

                _result = loader.Result;
                new UnityTask((task) =>
                {
                    foreach (var resource in _result.Resources)
                    {
                        TexturePath path;
                        lock (_lock)
                        {
                            if (!_map.TryGetValue(resource.Name, out path))
                            {
                                path = new TexturePath(_lifetime, resource.Name);
                                _map[resource.Name] = path;
                            }
                        }
                        var myResource = resource;
                        // The resource is copied to a local so each dispatched callback resolves
                        // with its own item; the IsReady check skips paths that Get has already
                        // resolved.
                        dispatcher.Dispatch(() => { if (!path.IsReady) path.Resolve(myResource); });
                    }
                }, dispatcher).Then((task) =>
                {
                    _dataReady.Fire();
                    dataReadyDefinition.Terminate();
                });
            });
        }

        /// <summary>
        /// True once an entry exists, whether made by the bulk pass or by an earlier Get, even for
        /// a name the manifest lacks.
        /// </summary>
        public bool HasPath(string spriteName) { lock (_lock) { return _map.ContainsKey(spriteName); } }

        /// <summary>
        /// Unknown names still get an entry, so repeated calls return the same object. With a
        /// manifest present the path is resolved at once, as found or as missing. Before that, it
        /// stays pending until data-ready, when any path the bulk pass did not resolve is marked
        /// missing.
        /// </summary>
        public IResourcePath Get(string spriteName)
        {
            TexturePath path;

            lock (_lock)
            {
                if (!_map.TryGetValue(spriteName, out path))
                {
                    path = new TexturePath(_lifetime, spriteName);
                    _map[spriteName] = path;
                }
                if (path.IsReady)
                {
                    return path;
                }
                if (_result != null)
                {
                    UriResource uri;
                    if ((uri = _result.GetResource(spriteName)) != null)
                    {
                        path.Resolve(uri);
                    }
                    else
                    {
                        path.Resolve();
                    }
                }
                else
                {
                    _dataReady.Subscribe(_lifetime, () =>
                    {
                        if (!path.IsReady)
                        {
                            path.Resolve();
                        }
                    });
                }
            }

            return path;
        }

        class TexturePath : IResourcePath
        {
            private readonly string _spriteName;
            private readonly Signal<IResourcePath> _onReady;

            public string Name { get { return _spriteName; } }
            public string FileName { get; private set; }
            public IUriBundle Bundle { get; private set; }
            public bool IsReady { get; private set; }
            public BundleManifests.BundleResourceType ResourceType { get; private set; }
            public bool Exists { get; private set; }

            public TexturePath(Lifetime lifetime, string spriteName)
            {
                _spriteName = spriteName;
                _onReady = new Signal<IResourcePath>(lifetime);
            }

            /// <summary>
            /// Marks the path as a missing sprite: the name stands in for the file name and Exists
            /// is false.
            /// </summary>
            public void Resolve()
            {
                FileName = Name;
                IsReady = true;
                ResourceType = BundleManifests.BundleResourceType.Sprite;
                Exists = false;
                _onReady.Fire(this);
            }

            public void Resolve(UriResource uri)
            {
                // Keeps only the file name without folder or extension, so ".../icons/sword.png"
                // gives "sword".
                FileName = Path.GetFileNameWithoutExtension(uri.Uri);
                IsReady = true;
                ResourceType = uri.ResourceType;
                Bundle = uri.Bundle;
                Exists = true;
                _onReady.Fire(this);
            }

            /// <summary>
            /// Calls the listener at once when already resolved, otherwise when Resolve runs.
            /// </summary>
            public void SubscribeOnReady(Lifetime lifetime, global::System.Action<IResourcePath> listener)
            {
                if (IsReady) listener(this);
                else _onReady.Subscribe(lifetime, listener);
            }
        }
    }
}
