/*
 * Front door for loading assets asynchronously. The constructor builds the bundle path loader,
 * then a path provider that waits on it. It hands that single provider to the sprite, audio and
 * prefab managers, so all asset types resolve names against one manifest. Each public method
 * passes straight through to the matching manager or to the texture atlas.
 */
using AsyncBundles;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core;
using System;
using UnityTools.Threading;

namespace UnityEngine
{
    public class GameAsyncResourcesProvider : IPrefabProvider
    {
        private readonly Lifetime _lifetime;
        private readonly UnityTextureAtlas _textureAtlas;
        private readonly AsyncSpriteManager _spriteManager;
        private readonly Utils.AsyncAudioManager _audioManager;
        private readonly GameResourcesPathLoader _resourcePathLoader;
        private readonly AsyncPrefabManager _prefabManager;
        private GameResourcesPathProvider _resourcePathProvider;


        public GameAsyncResourcesProvider(
             Lifetime lifetime,
             AsyncBundleManager bundleManager,
             Utils.ICoroutineProvider coroutineProvider,
             IDispatcher dispatcher)
        {
            _lifetime = lifetime;
            _textureAtlas = new UnityTextureAtlas(lifetime);
            // The loader must exist before the provider, which subscribes to it; if the loader
            // already finished during its constructor, the provider is fed at once.
            _resourcePathLoader = new GameResourcesPathLoader(lifetime, dispatcher);
            _resourcePathProvider = new GameResourcesPathProvider(lifetime, _resourcePathLoader, dispatcher);

            // The preloader animation plays at 12 frames per second using the sprites of the
            // PreloaderSpriteSheet asset; that asset must be in a Resources folder, since
            // Resources.Load returns null when it is missing.
            var preloaderData = new AsyncPreloaderData
            {
                Fps = 12f,
                Sprites = Resources.Load<AsyncTextureAtlasSettings>("PreloaderSpriteSheet").Sprites
            };
            _spriteManager = new AsyncSpriteManager(lifetime, _resourcePathProvider, bundleManager, coroutineProvider, preloaderData);
            _audioManager = new Utils.AsyncAudioManager(lifetime, _resourcePathProvider, bundleManager, coroutineProvider);
            _prefabManager = new AsyncPrefabManager(lifetime, _resourcePathProvider, bundleManager, coroutineProvider);
        }

        public Utils.AsyncImage.IResourcePathProvider PathProvider
        {
            get { return _resourcePathProvider; }
        }

        public AsyncPrefab GetPrefab(string prefabName)
        {
            return _prefabManager.Get(prefabName);
        }

        /// <summary>
        /// Sprites that already exist as objects go through the texture atlas, not the name-based
        /// sprite manager.
        /// </summary>
        public AsyncSprite GetSprite(Sprite sprite)
        {
            return _textureAtlas.GetSprite(sprite);
        }

        public bool HasSprite(string spriteName) { return _spriteManager.HasSprite(spriteName); }

        public AsyncSprite GetSprite(string spriteName) { return _spriteManager.Get(spriteName); }

        public Utils.AsyncAudio.AsyncAudioClip GetClip(string clipName) { return _audioManager.GetAudioClip(clipName); }

        /// <summary>
        /// Returns an IDisposable from the sprite manager; only sprites are covered.
        /// </summary>
        public IDisposable LockUnload() { return _spriteManager.LockUnload(); }
    }
}
