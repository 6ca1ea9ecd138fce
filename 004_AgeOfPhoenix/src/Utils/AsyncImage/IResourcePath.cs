using System;
using AsyncBundles;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Utils.AsyncImage
{
    /// <summary>
    /// Where a named resource loads from, known once IsReady: a file in a bundle, or, with no
    /// bundle, a Resources path.
    /// </summary>
    public interface IResourcePath
    {
        string Name { get; }
        string FileName { get; }
        IUriBundle Bundle { get; }
        bool IsReady { get; }
        BundleManifests.BundleResourceType ResourceType { get; }
        bool Exists { get; }

        /// <summary>
        /// Calls the listener at once when the path is ready, else when it becomes ready.
        /// </summary>
        void SubscribeOnReady(Lifetime lifetime, Action<IResourcePath> listener);
    }
}
