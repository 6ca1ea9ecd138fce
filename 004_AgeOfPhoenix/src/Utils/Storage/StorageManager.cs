using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using UnityTools.Threading;

namespace Utils.Storage
{
    /// <summary>
    /// The client's local file storage: one root folder (the engine's persistent data path) that
    /// lives as long as the given lifetime, with the dispatcher and logger its work reports to.
    /// The game and the map editor each make one and hand it to the map's context.
    /// </summary>
    public class StorageManager
    {
        private readonly string _rootPath;
        private readonly Lifetime _lifetime;
        private readonly IDispatcher _dispatcher;
        private readonly ILogger _logger;

        public StorageManager(string rootPath, Lifetime lifetime, IDispatcher dispatcher, ILogger logger)
        {
            _rootPath = rootPath;
            _lifetime = lifetime;
            _dispatcher = dispatcher;
            _logger = logger;
        }
    }
}
