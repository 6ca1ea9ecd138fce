using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Utils;

namespace AsyncBundles
{
    /// <summary>
    /// Hands out one shared AsyncBundle per bundle name, so every loader of a bundle shares its
    /// reference count.
    /// </summary>
    public class AsyncBundleManager
    {
        private readonly Lifetime _lifetime;
        private readonly ICoroutineProvider _coroutineProvider;
        private readonly Dictionary<string, AsyncBundle> _map = new Dictionary<string, AsyncBundle>();

        public AsyncBundleManager(Lifetime lifetime, ICoroutineProvider coroutineProvider)
        {
            _lifetime = lifetime;
            _coroutineProvider = coroutineProvider;
        }

        public AsyncBundle Get(IUriBundle uriBundle)
        {
            AsyncBundle bundle;
            if (!_map.TryGetValue(uriBundle.Name, out bundle))
            {
                bundle = new AsyncBundle(_lifetime, uriBundle, this, _coroutineProvider);
                _map[uriBundle.Name] = bundle;
            }
            return bundle;
        }
    }
}
