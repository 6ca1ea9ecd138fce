/*
 * Boots the map editor in a Unity scene. On Awake it creates the brush provider and a dispatcher,
 * then builds a MapManager for the configured size. Create can be called again to rebuild the map.
 * It disposes the previous manager and registers the tick behaviour and the same brush provider
 * with a new context provider. It then initializes the barbarian kingdom and loads its view.
 */
using Map.Managers;
using Map.MapEditor;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityTools.Threading;

namespace Map
{
    public class MapEditorStartBehaviour : MonoBehaviour
    {
        [SerializeField]
        private MapPrefabsSaveData _prefabs;
        [SerializeField]
        private MapSize _size = new MapSize(512, 1024);

        private MapManager _manager;
        private MapKingdomManager _kingdom;
        private MapUnityBrushProvider _brushProvider;
        private UnityDispatcher _dispatcher;

        private void Awake()
        {
            // Created before Create because Create registers this instance with the context
            // provider and sets its MapManager.
            _brushProvider = new MapUnityBrushProvider();
            _dispatcher = gameObject.AddComponent<UnityDispatcher>();
            Create(_size);
            Initialized = true;
        }

        public MapPrefabsSaveData Prefabs => _prefabs;

        public MapUnityBrushProvider Brush => _brushProvider;

        public MapKingdomManager Kingdom => _kingdom;

        /// <summary>
        /// Static, so it is shared by all instances and stays true after the first Awake.
        /// </summary>
        public static bool Initialized { get; private set; }

        public void Create(MapSize size)
        {
            if (_manager != null)
            {
                _manager.Dispose();
            }
            var provider = new MapEditorContextProvider(_dispatcher, size);
            // Each call adds another MapUnityTickBehaviour component to this GameObject.
            provider.Map(gameObject.AddComponent<MapUnityTickBehaviour>());
            provider.Map(_brushProvider);
            _manager = new MapManager(provider);
            _manager.Context.Initialize(KingdomId.BarbarianKingdomId, new KingdomLocation());
            _kingdom = _manager.Context.GetKingdom(KingdomId.BarbarianKingdomId);
            _manager.View.Load(KingdomId.BarbarianKingdomId);
            _brushProvider.MapManager = _manager;
        }
    }
}
