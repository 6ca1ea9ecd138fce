/*
 * Keeps the map's bookmarks in a dictionary keyed by cell. Each add, update and removal is
 * mirrored to the server through marker RPCs and announced through signals tied to the map
 * context's lifetime. At construction it loads the server's existing markers, either right away
 * or, if the connection or game state is not ready, once the state provider reports it is
 * initialized. Views subscribe to the change events and read bookmarks by cell, by viewport or as
 * a full list.
 */
using System;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Objects;
using Map.Utils;
using Utils;
using Utils.Storage;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace Map.Managers
{
    public class MapBookmarkManager : IDisposable
    {
        private readonly MapContext _context;
        /// <summary>
        /// One bookmark per cell; the cell is the key for Add, Remove and Update and is also the
        /// location sent in the server marker calls.
        /// </summary>
        private readonly Dictionary<MapPoint, Bookmark> _map;
        private readonly Signal<Bookmark> _onAdded;
        private readonly Signal<MapPoint> _onRemoved;
        private readonly Signal<Bookmark> _onUpdated;
        private readonly StorageManager _storageManager;
        
        public MapBookmarkManager(MapContext context)
        {
            _context = context;
            _map = new Dictionary<MapPoint, Bookmark>();
            _onAdded = new Signal<Bookmark>(context.Lifetime);
            _onRemoved = new Signal<MapPoint>(context.Lifetime);
            _onUpdated = new Signal<Bookmark>(context.Lifetime);
            _storageManager = context.GameProvider.StorageManager;
            // Loading needs both a live connection and initialized state; otherwise it is deferred
            // to the initialization callback, which is bound to the context lifetime.
            if (!context.GameProvider.ConnectionProvider.Connected || !context.GameProvider.StateProvider.Initialized)
            {
                context.GameProvider.StateProvider.SubscribeOnInitialized(_context.Lifetime, InitializeMarkers);
            }
            else
            {
                InitializeMarkers();
            }
        }

        private static readonly string PersistanceKey = typeof(MapBookmarkManager).Name + ".bookmarks";

        private void InitializeMarkers()
        {
            // Each returned marker goes through Add, so listeners get one added event per marker;
            // a null response adds nothing.
            _context.GameProvider.Rpc.GetMarkers(MelteLio.StrategyX.Common.Api.Void.Instance).Then(data =>
            {
                if (data != null)
                    foreach (var m in data.Markers)
                        Add(new Bookmark
                        {
                            Cell = (MapPoint) m.Location,
                            Index = m.Type,
                            Comment = m.Comment
                        });
            });
            // Clearing of the local map on lifetime end is registered here, so it is set up only
            // once marker loading has run.
            _context.Lifetime.AddAction(Dispose);
        }
        
        public void SubscribeOnAdded(Lifetime lifetime, Action<Bookmark> listener)
        {
            _onAdded.Subscribe(lifetime, listener);
        }
        
        public void SubscribeOnRemoved(Lifetime lifetime, Action<MapPoint> listener)
        {
            _onRemoved.Subscribe(lifetime, listener);
        }
        
        public void SubscribeOnUpdate(Lifetime lifetime, Action<Bookmark> listener)
        {
            _onUpdated.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Dictionary.Add throws if the cell already has a bookmark, so use Update for a cell that
        /// may already be taken. The local map changes and listeners are notified before the server
        /// call is sent.
        /// </summary>
        public void Add(Bookmark bookmark)
        {
            _map.Add(bookmark.Cell, bookmark);
            _onAdded.Fire(bookmark);
            SetToStorage(bookmark);
        }
        
        public void Remove(MapPoint cell)
        {
            // Removing an unknown cell does nothing: no event fires and no server call is made.
            if (_map.Remove(cell))
            {
                _onRemoved.Fire(cell);
                DeleteFromStorage(cell);
            }
        }

        /// <summary>
        /// Replaces the bookmark at the same cell, or adds it when the cell is empty. On the server
        /// the old marker is deleted before the new one is set.
        /// </summary>
        public void Update(Bookmark bookmark)
        {
            if (_map.TryGetValue(bookmark.Cell, out _))
            {
                _map[bookmark.Cell] = bookmark;
                _onUpdated.Fire(bookmark);
                DeleteFromStorage(bookmark.Cell);
                SetToStorage(bookmark);
            }
            else
            {
                Add(bookmark);
            }
        }
        
        /// <summary>
        /// Returns null when the cell has no bookmark.
        /// </summary>
        public Bookmark Get(MapPoint cell)
        {
            _map.TryGetValue(cell, out var result);
            return result;
        }

        /// <summary>
        /// Appends to the given list without clearing it, so a reused list keeps its earlier items.
        /// A new list is made only when none is passed.
        /// </summary>
        public List<Bookmark> GetArea(MapViewport viewport, List<Bookmark> result = null)
        {
            if (result == null)
            {
                result = new List<Bookmark>();
            }
            foreach (var bookmark in _map.Values)
            {
                if (viewport.Contains(bookmark.Cell))
                {
                    result.Add(bookmark);
                }
            }
            return result;
        }
        
        public List<Bookmark> GetCollection(List<Bookmark> result = null)
        {
            if (result == null)
            {
                result = new List<Bookmark>();
            }
            result.AddRange(_map.Values);
            return result;
        }

        /// <summary>
        /// Clears only the local cache; the server markers are left unchanged.
        /// </summary>
        public void Dispose()
        {
            _map.Clear();
        }
        
        private void SetToStorage(Bookmark bookmark)
        {
            _context.GameProvider.Rpc.SetMarker(new KingdomMarkerRequest
            {
                Location = new KingdomLocation(bookmark.Cell.x, bookmark.Cell.y),
                Comment = bookmark.Comment,
                Type = bookmark.Index
            });
        }
        private void DeleteFromStorage(MapPoint cell)
        {
            _context.GameProvider.Rpc.DeleteMarker(new KingdomLocation(cell.x, cell.y));
        }
    }
}
