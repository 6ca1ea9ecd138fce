/*
 * Base class for map view controllers. It gives them the shared view context, other controllers
 * and common services, and fixes their setup and teardown order. PreinitializeController stores
 * the context, registers Dispose on the context lifetime and calls Preinitialize;
 * InitializeController then calls Initialize. Dispose runs OnDispose at most once.
 */
using System;
using UnityEngine;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Managers;
using Map.Converters;
using Map.View;

namespace Map.View
{

    public class MapViewController : IDisposable
    {
        private bool _disposed;
        private bool _disposeState;
        private MapViewContext _viewContext;

        internal void InitializeController(MapViewContext context)
        {
            // The context argument is ignored here; the one stored by PreinitializeController is
            // used, so that method must run first.
            Initialize();
        }

        internal void PreinitializeController(MapViewContext context)
        {
            _viewContext = context;
            _viewContext.LifeTime.AddAction(Dispose);
            Preinitialize();
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void Preinitialize()
        {
        }

        protected virtual void OnDispose()
        {
        }

        protected T Get<T>() where T : MapViewController
        {
            return ViewContext.Get<T>();
        }

        protected void SubscirbeOnContextLoaded(Lifetime lifetime,Action listener)
        {
            ViewContext.SubscribeOnContextLoaded(lifetime,listener);
        }

        /// <summary>
        /// These properties dereference _viewContext, which is null until PreinitializeController
        /// runs.
        /// </summary>
        protected MapKingdomManager KingdomManager => _viewContext.ViewKingdomManager;
        protected ILogger Logger => _viewContext.Context.Logger;
        protected MapConverter Converter => _viewContext.Context.Converter;
        protected Lifetime LifeTime => _viewContext.LifeTime;
        protected MapViewPrefab View => _viewContext.View;
        protected MapContext Context => _viewContext.Context;
        protected MapViewContext ViewContext => _viewContext;
        protected GameContextProvider GameContextProvider => Context.GameProvider;

        public void Dispose()
        {
            if (!_disposed)
            {
                // A nested Dispose call made from inside OnDispose skips OnDispose but still marks
                // the controller disposed, so later calls do nothing.
                if (!_disposeState)
                {
                    _disposeState = true;
                    OnDispose();
                }
                _disposeState = false;
                _disposed = true;
            }
        }
    }
}
