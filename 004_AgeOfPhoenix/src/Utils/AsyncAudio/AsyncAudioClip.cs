using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Utils.AsyncAudio
{
    /// <summary>
    /// One clip, by name, out of the collection its loader loads. The loader keeps the collection loaded while
    /// any holder retains the clip; a holder counts once however often it retains.
    /// </summary>
    public class AsyncAudioClip
    {
        private readonly AsyncAudioCollectionLoader _loader;
        private readonly string _name;
        private readonly HashSet<object> _holders;

        public AsyncAudioClip(Lifetime lifetime, AsyncAudioCollectionLoader loader, string name)
        {
            _loader = loader;
            _name = name;
            _holders = new HashSet<object>();
        }

        /// <summary>
        /// Null until the loader has loaded the collection, and after it unloads.
        /// </summary>
        public AudioClip Clip => _loader.Get(_name);

        public bool IsReady => Clip != null;

        public void Retain(object holder)
        {
            if (_holders.Add(holder) && _holders.Count == 1)
            {
                _loader.Retain(this);
            }
        }

        public void Release(object holder)
        {
            if (_holders.Remove(holder) && _holders.Count == 0)
            {
                _loader.Release(this);
            }
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action<AsyncAudioClip> listener)
        {
            _loader.SubscribeOnLoaded(lifetime, loader => listener(this));
        }

        public void SubscribeOnUnloaded(Lifetime lifetime, Action<AsyncAudioClip> listener)
        {
            _loader.SubscribeOnUnLoaded(lifetime, loader => listener(this));
        }
    }
}
