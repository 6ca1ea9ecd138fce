/*
 * Wraps ready-made Unity sprites in AsyncSprite handles so they can be used through the async
 * atlas interface, and reports itself as fully loaded. GetSprite creates and caches one handle per
 * sprite name, and Get maps a name back to the cached sprite. Retain and Release track live
 * handles in a set.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Api.Utils.AsyncImage;
using Utils.AsyncImage;

namespace UnityEngine
{
    public class UnityTextureAtlas : IAsyncTextureAtlas
    {
        private readonly Lifetime _lifetime;
        /// <summary>
        /// Keyed by sprite name, so the first sprite seen for a name wins; a later sprite with the
        /// same name gets the earlier handle.
        /// </summary>
        private readonly Dictionary<string, Container> _map = new Dictionary<string, Container>();
        /// <summary>
        /// A set, so retaining the same handle twice counts once and a single Release removes it.
        /// </summary>
        private readonly HashSet<AsyncSprite> _refs = new HashSet<AsyncSprite>();
        /// <summary>
        /// Shared handle for null input, created on first use with no atlas and an empty name.
        /// </summary>
        private AsyncSprite _nullSprite;

        public UnityTextureAtlas(Lifetime lifetime)
        {
            _lifetime = lifetime;
        }

        /// <summary>
        /// The load state is fixed because the sprites are already in memory when passed in.
        /// </summary>
        public bool IsLoaded { get { return true; } }

        public bool IsError { get { return false; } }

        public bool IsLoading { get { return false; } }

        public float Progress { get { return 1; } }

        public IResourcePath TexturePath { get { return null; } }

        public int RefsCount { get { return _refs.Count; } }

        public IEnumerable<AsyncSprite> Refs { get { return _refs; } }

        public AsyncSprite GetSprite(Sprite sprite)
        {
            if (sprite == null)
            {
                if (_nullSprite == null)
                    _nullSprite = new AsyncSprite(_lifetime, null, string.Empty, null);
                return _nullSprite;
            }

            Container container;
            // Checking first means a repeated name never reaches Add, which would throw on a
            // duplicate key.
            if (!_map.TryGetValue(sprite.name, out container))
            {
                container = new Container
                {
                    AsyncSprite = new AsyncSprite(_lifetime, this, sprite.name, null),
                    Sprite = sprite
                };
                _map.Add(sprite.name, container);
            }
            return container.AsyncSprite;
        }

        public Sprite Get(string spriteName)
        {
            Container container;
            // Gives null for any name never passed to GetSprite.
            return _map.TryGetValue(spriteName, out container) ? container.Sprite : null;
        }

        public void Release(AsyncSprite asyncSprite)
        {
            _refs.Remove(asyncSprite);
        }

        public void Retain(AsyncSprite asyncSprite)
        {
            _refs.Add(asyncSprite);
        }

        public void Unload()
        {
        }

        public void SubscribeOnLoaded(Lifetime lifetime, System.Action<IAsyncTextureAtlas> listener)
        {
        }

        public void SubscribeOnUnLoaded(Lifetime lifetime, System.Action<IAsyncTextureAtlas> listener)
        {
        }

        public void SubscribeOnRelease(Lifetime lifetime, System.Action<IAsyncTextureAtlas> listener)
        {
        }

        public void SubscribeOnRetain(Lifetime lifetime, System.Action<IAsyncTextureAtlas> listener)
        {
        }

        /// <summary>
        /// Keeps the source sprite next to its handle so Get can return it by name.
        /// </summary>
        private class Container
        {
            public AsyncSprite AsyncSprite;
            public Sprite Sprite;
        }
    }
}
