/*
 * Holds the map state for one session. It owns a lifetime derived from the game context, two
 * signals (kingdom change and kingdom invalidation), a thread pool executor, and a cache of
 * per-kingdom managers keyed by kingdom id. The sub-providers and managers built in the
 * constructor each get this context and reach shared services through its properties. Kingdom
 * managers are created lazily by GetKingdom, each under a child lifetime whose termination drops
 * it from the cache. Initialize and MoveToKingdom first update the user's position, then request
 * cell info for the user's kingdom, then fire the kingdom-change signal.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using Map.Managers;
using Map.Objects;
using Map.Providers;
using UnityEngine;
using Utils;
using Map.Converters;

namespace Map
{
    public class MapContext : IDisposable
    {
        private readonly MapManager _mapManager;
        private readonly GameContextProvider _contextProvider;
        /// <summary>
        /// Cache of loaded kingdom managers; an entry is removed automatically when its bucket's
        /// lifetime terminates.
        /// </summary>
        private readonly Dictionary<KingdomId, Bucket> _mapKingdoms;
        private readonly LifetimeDefinition _lifetimeDefinition;
        private readonly ThreadPoolExecutor _threadPoolExecutor;
        private readonly MapMarchDataProvider _marchDataProvider;
        private readonly MapUserDataProvider _userDataProvider;
        private readonly MapBookmarkManager _bookmarkManager;
        
        private readonly MapIncomingAttackManager _incomingAttackManager;
        private readonly MapUserMarchesManager _userMarchesManager;
        private readonly MapWarStateManager _mapWarStateManager;
        private readonly MapUserAllianceHallManager _userAllianceHallManager;
        private readonly Signal _onKingdomChange;
        private readonly Signal _onInvalidateKingdom;

        
        private MapConverter _converter;
        private MapUserManager _userManager;
        /// <summary>
        /// Zero means no kingdom was chosen, so CurrentKingdomId falls back to the user's kingdom.
        /// </summary>
        private int _currentKingdom;

        public MapContext(MapManager mapManager, GameContextProvider context)
        {
            // Child of the game context lifetime, so ending the game context also ends this
            // context; Dispose is registered to run on termination.
            _lifetimeDefinition = Lifetimes.Define(context.Lifetime, "mapContext");
            _lifetimeDefinition.Lifetime.AddAction(Dispose);
            _onKingdomChange = new Signal(_lifetimeDefinition.Lifetime);
            _onInvalidateKingdom = new Signal(_lifetimeDefinition.Lifetime);
            _threadPoolExecutor = new ThreadPoolExecutor(context.Dispatcher, UnityEngine.Debug.logger);
            _mapKingdoms = new Dictionary<KingdomId, Bucket>();
            _mapManager = mapManager;
            _contextProvider = context;

            // Created after the lifetime, executor and kingdom cache are assigned, so each one
            // receives a context whose core fields are already set.
            _marchDataProvider = new MapMarchDataProvider(this);
            _userDataProvider = new MapUserDataProvider(this);
            _bookmarkManager = new MapBookmarkManager(this);
            _incomingAttackManager = new MapIncomingAttackManager(this);
            _userMarchesManager = new MapUserMarchesManager(this);
            _mapWarStateManager = new MapWarStateManager(this);
            _userAllianceHallManager = new MapUserAllianceHallManager(this);
        }

        

        public MapUserAllianceHallManager UserAllianceHall => _userAllianceHallManager;
        public MapUserMarchesManager UserMarches => _userMarchesManager;
        public MapIncomingAttackManager IncomingAttack => _incomingAttackManager;
        public MapTutorial Tutorial => _mapManager.Tutorial;
        public MapBookmarkManager Bookmark => _bookmarkManager;
        public MapUserDataProvider UserData => _userDataProvider;
        public MapMarchDataProvider MarchData => _marchDataProvider;
        public ThreadPoolExecutor ThreadPoolExecutor => _threadPoolExecutor;
        public Lifetime Lifetime => _lifetimeDefinition.Lifetime;
        public UnityEngine.ILogger Logger => _contextProvider.Logger;
        public GameContextProvider GameProvider => _contextProvider;

        public MapWarStateManager MapWarManager => _mapWarStateManager;

        /// <summary>
        /// Returns the cached manager or creates one under a new child lifetime. For example, the
        /// first call for kingdom 5 creates and stores a bucket, and a second call returns the same
        /// manager. Once that bucket's lifetime ends, its entry is removed, and the next call
        /// builds a fresh manager.
        /// </summary>
        public MapKingdomManager GetKingdom(KingdomId id)
        {
            Bucket bucket;
            if (!_mapKingdoms.TryGetValue(id, out bucket))
            {
                var bucketDefinitionLifetime = Lifetimes.Define(_lifetimeDefinition.Lifetime);
                bucket = new Bucket(bucketDefinitionLifetime, new MapKingdomManager(this, id, bucketDefinitionLifetime.Lifetime));
                _mapKingdoms.Add(id, bucket);
                bucketDefinitionLifetime.Lifetime.AddAction(() => _mapKingdoms.Remove(id));
            }
            return bucket.Manager;
        }

        /// <summary>
        /// Does not create a manager; it is true only between the first GetKingdom for that id and
        /// the end of its bucket lifetime.
        /// </summary>
        public bool IsLoaded(KingdomId id)
        {
            return _mapKingdoms.ContainsKey(id);
        }

        public int CurrentKingdomId
        {
            // With no value set and the user in kingdom 12, this returns 12; after setting 7 it
            // returns 7, and setting 0 restores the fallback.
            get => _currentKingdom == 0 ? (int)User.KingdomId : _currentKingdom;
            set => _currentKingdom = value;
        }

        /// <summary>
        /// Both properties go through GetKingdom, so reading them loads the kingdom if it is not
        /// cached yet.
        /// </summary>
        public MapKingdomManager CurrentKingdom => GetKingdom((KingdomId)CurrentKingdomId);
        public MapKingdomManager UserKingdom => GetKingdom(User.KingdomId);

        /// <summary>
        /// Built on first access with the cell size read at that moment; later changes to the
        /// provider's cell size are not picked up.
        /// </summary>
        public MapConverter Converter => _converter ?? (_converter = new MapConverter(_contextProvider.MapCellSize));
        /// <summary>
        /// Created on first access and bound to this context's lifetime.
        /// </summary>
        public MapUserManager User => _userManager ?? (_userManager = new MapUserManager(_lifetimeDefinition.Lifetime, _contextProvider));

        /// <summary>
        /// Terminating the lifetime also ends every bucket lifetime and signal subscription; the
        /// user manager is disposed only if it was ever created.
        /// </summary>
        public void Dispose()
        {
            _lifetimeDefinition.Terminate();
            _userManager?.Dispose();
            _mapKingdoms.Clear();
        }

        /// <summary>
        /// The user is moved first so that UserKingdom resolves to the new kingdom; the signal
        /// fires last, so listeners see the updated position and the pending cell request.
        /// </summary>
        public void MoveToKingdom(KingdomId kingdomId, KingdomLocation kingdomLocation)
        {
            User.Move(kingdomId, kingdomLocation);
            UserKingdom.Request.RequestCellInfo(kingdomLocation);
            OnKingdomChange();
        }

        /// <summary>
        /// Same sequence as MoveToKingdom, but it sets the user's starting position instead of
        /// moving it.
        /// </summary>
        public void Initialize(KingdomId kingdomId, KingdomLocation kingdomLocation)
        {
            User.Set(kingdomId, kingdomLocation);
            UserKingdom.Request.RequestCellInfo(kingdomLocation);
            OnKingdomChange();
        }

        /// <summary>
        /// Only notifies subscribers; no cached state is changed here.
        /// </summary>
        public void InvalidateKingdom()
        {
            _onInvalidateKingdom.Fire();
        }

        public void SubscribeInvalidateKingdom(Lifetime lifetime, Action listener)
        {
            _onInvalidateKingdom.Subscribe(lifetime, listener);
        }

        public void SubscribeKingdomChange(Lifetime lifetime, Action listener)
        {
            _onKingdomChange.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Terminating the bucket lifetime triggers the removal registered in GetKingdom; unknown
        /// ids are ignored.
        /// </summary>
        private void DisposeKingdom(KingdomId kingdomId)
        {
            if (_mapKingdoms.TryGetValue(kingdomId, out var bucket))
            {
                bucket.Definition.Terminate();
            }
        }

        private void OnKingdomChange()
        {
            _onKingdomChange.Fire();
        }

        /// <summary>
        /// Pairs a kingdom manager with the lifetime definition that controls how long it stays
        /// cached.
        /// </summary>
        private class Bucket
        {
            public readonly LifetimeDefinition Definition;
            public readonly MapKingdomManager Manager;

            public Bucket(LifetimeDefinition lifeTime, MapKingdomManager mapKingdomManager)
            {
                Definition = lifeTime;
                Manager = mapKingdomManager;
            }
        }
    }
}
