using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using Utils.AsyncImage;

namespace MelteLio.StrategyX.Client.Api.Utils.AsyncImage
{
    /// <summary>
    /// A set of sprites loaded together. AsyncSprites retain it while shown; it may unload when none
    /// does.
    /// </summary>
    public interface IAsyncTextureAtlas
    {
        bool IsLoaded { get; }
        bool IsError { get; }
        bool IsLoading { get; }
        float Progress { get; }
        IResourcePath TexturePath { get; }
        int RefsCount { get; }
        IEnumerable<AsyncSprite> Refs { get; }

        /// <summary>
        /// The loaded sprite of that name, or null.
        /// </summary>
        Sprite Get(string spriteName);
        void Release(AsyncSprite asyncSprite);
        void Retain(AsyncSprite asyncSprite);
        void Unload();
        void SubscribeOnLoaded(Lifetime lifetime, Action<IAsyncTextureAtlas> listener);
        void SubscribeOnUnLoaded(Lifetime lifetime, Action<IAsyncTextureAtlas> listener);
        void SubscribeOnRelease(Lifetime lifetime, Action<IAsyncTextureAtlas> listener);
        void SubscribeOnRetain(Lifetime lifetime, Action<IAsyncTextureAtlas> listener);
    }
}
