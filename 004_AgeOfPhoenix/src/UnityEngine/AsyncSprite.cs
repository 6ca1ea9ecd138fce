using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Api.Utils.AsyncImage;

namespace UnityEngine
{
    /// <summary>
    /// One sprite, by name, out of the atlas that loads it. The atlas stays loaded while any holder
    /// retains the sprite; a holder counts once however often it retains. A handle with no atlas
    /// stands for no sprite and is always ready.
    /// </summary>
    public class AsyncSprite
    {
        private readonly IAsyncTextureAtlas _atlas;
        private readonly string _name;
        private readonly AsyncPreloaderData _preloaderData;
        private readonly HashSet<object> _holders = new HashSet<object>();

        public AsyncSprite(Lifetime lifetime, IAsyncTextureAtlas atlas, string name, AsyncPreloaderData preloaderData)
        {
            _atlas = atlas;
            _name = name;
            _preloaderData = preloaderData;
        }

        public string Name { get { return _name; } }

        /// <summary>
        /// What to show while the sprite loads; null for none.
        /// </summary>
        public AsyncPreloaderData PreloaderData { get { return _preloaderData; } }

        /// <summary>
        /// Null until the atlas has loaded, when the atlas has no sprite of this name, and after it
        /// unloads.
        /// </summary>
        public Sprite Sprite { get { return _atlas == null ? null : _atlas.Get(_name); } }

        /// <summary>
        /// True once the atlas has finished loading, whether or not it holds the sprite.
        /// </summary>
        public bool IsReady { get { return _atlas == null || _atlas.IsLoaded; } }

        public void Retain(object holder)
        {
            if (_atlas != null && _holders.Add(holder) && _holders.Count == 1)
            {
                _atlas.Retain(this);
            }
        }

        public void Release(object holder)
        {
            if (_atlas != null && _holders.Remove(holder) && _holders.Count == 0)
            {
                _atlas.Release(this);
            }
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action<AsyncSprite> listener)
        {
            if (_atlas != null)
            {
                _atlas.SubscribeOnLoaded(lifetime, atlas => listener(this));
            }
        }

        public void SubscribeOnUnloaded(Lifetime lifetime, Action<AsyncSprite> listener)
        {
            if (_atlas != null)
            {
                _atlas.SubscribeOnUnLoaded(lifetime, atlas => listener(this));
            }
        }

        public override string ToString()
        {
            return string.Format("AsyncSprite({0}, ready:{1})", _name, IsReady);
        }
    }
}
