/*
 * Sends the map's server requests and limits how many run at once. Area object loads and
 * visible-march loads each keep one request in flight and remember only the latest area asked for
 * in the meantime. Single-cell requests share one pending task per cell. Results go to the kingdom
 * manager, and area object data is first decompressed into cell records on the thread pool. The
 * class also subscribes to and unsubscribes from server visual notifications, firing its own
 * signals around these calls, and most requests are skipped or answered locally while the tutorial
 * blocks requests.
 */
using System;
using System.Collections.Generic;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.KingdomObjectsEx;
using Map.Managers;
using Map.Objects;
using Map.Utils;
using UnityEngine;
using UnityTools.Threading;
using Utils;
using Utils.Storage;
using AgeOfPhoenix.Client.System.Audio;

namespace Map.Managers
{
    /// <summary>
    /// For one request kind, tracks the areas being fetched, whether a fetch is in flight, and the
    /// latest area asked for during that fetch. Dispose resets all of this and also runs when the
    /// lifetime ends.
    /// </summary>
    public class MapRequestAreaHelper : IDisposable
    {
        private readonly HashSet<MapArea> _requestKingdomObjects;
        private bool _subscribeAreaRequested;

        public MapRequestAreaHelper(Lifetime lifeTime)
        {
            _requestKingdomObjects = new HashSet<MapArea>();
            lifeTime.AddAction(Dispose);
        }
        
        /// <summary>
        /// The latest area asked for. It is set back to null when a request for it is sent, so a
        /// non-null value after a response means a newer area is waiting.
        /// </summary>
        public KingdomArea AreaToSubscribe { get; set; }
        
        public bool Add(MapArea area)
        {
            return _requestKingdomObjects.Add(area);
        }

        public bool Remove(MapArea area)
        {
            return _requestKingdomObjects.Remove(area);
        }

        public bool Contains(MapArea area)
        {
            return _requestKingdomObjects.Contains(area);
        }

        public bool SubscribeAreaRequested => _subscribeAreaRequested;

        public void Request()
        {
            _subscribeAreaRequested = true;
        }

        public void ResetRequest()
        {
            _subscribeAreaRequested = false;
        }

        public void Dispose()
        {
            _requestKingdomObjects.Clear();
            _subscribeAreaRequested = false;
        }
    }

    public class MapRequestManager : IDisposable
    {
        private readonly Signal _onSubscribe;
        private readonly Signal _onUnsubscribe;
        private readonly MapKingdomManager _manager;
        private readonly Lifetime _lifeTime;
        /// <summary>
        /// Pending tasks per cell; each entry is removed when its task succeeds or fails.
        /// </summary>
        private readonly Dictionary<Point, IUnityTask<KingdomCellInfo>> _requestsCellInfo;
        private readonly Dictionary<Point, IUnityTask<KingdomCellObjectRpc>> _requestsCellObject;
        private readonly ActionServiceClient _rpc;
        private readonly ILogger _logger;
        private readonly ThreadPoolExecutor _executor;
        /// <summary>
        /// There are separate helpers, so a march load and an object load can be in flight at the
        /// same time.
        /// </summary>
        private readonly MapRequestAreaHelper _requestArea;
        private readonly MapRequestAreaHelper _requestMarches;
        private readonly GameContextProvider _gameProvider;

        public MapRequestManager(MapKingdomManager manager, Lifetime lifeTime)
        {
            _manager = manager;
            _lifeTime = lifeTime;
            _gameProvider = _manager.Context.GameProvider;
            _rpc = _gameProvider.Rpc;
            _logger = _manager.Context.Logger;
            _requestsCellInfo = new Dictionary<Point, IUnityTask<KingdomCellInfo>>();
            _requestsCellObject = new Dictionary<Point, IUnityTask<KingdomCellObjectRpc>>();
            _executor = manager.Context.ThreadPoolExecutor;
            _requestArea = new MapRequestAreaHelper(_lifeTime);
            _requestMarches = new MapRequestAreaHelper(_lifeTime);
            _onSubscribe = new Signal(lifeTime);
            _onUnsubscribe = new Signal(lifeTime);
            _lifeTime.AddAction(Dispose);
        }

        public void SubscribeOnSubscribeNotifications(Lifetime lifetime, Action listener)
        {
            _onSubscribe.Subscribe(lifetime, listener);
        }

        public void SubscribeOnUnsubscribeNotifications(Lifetime lifetime, Action listener)
        {
            _onUnsubscribe.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// Returns the RPC task so callers can read the result; the teleport sound plays only when
        /// the server reports success.
        /// </summary>
        public IUnityTask<BoolAck> RequestTeleport(KingdomLocation location)
        {
            return _rpc.TeleportCity(location)
                .Then(result =>
                {
                    if (result.Result)
                    {
                        AgeOfPhoenix.Client.Assets.System.Core.Game.Audio.Play(AudioId.Teleportation);    
                    }
                });
        }

        /// <summary>
        /// Clears the pending cell-info tasks and both area helpers first. The server is told only
        /// when connected and not preloading, but the unsubscribe signal fires either way.
        /// </summary>
        public void UbsubscibeVisualNotifications()
        {
            _requestsCellInfo.Clear();
            _requestMarches.Dispose();
            _requestArea.Dispose();
            if (_gameProvider.ConnectionProvider.Connected && !_gameProvider.GameIsPreloading)
            {
                _rpc.UbsubscibeVisualNotifications(MelteLio.StrategyX.Common.Api.Void.Instance);   
            }
            _onUnsubscribe.Fire();
        }

        /// <summary>
        /// The previous subscription is dropped first, so listeners see an unsubscribe event and
        /// then a subscribe event. Nothing happens while the tutorial blocks requests.
        /// </summary>
        public void SubscibeVisualNotifications(KingdomArea area)
        {
            if (_manager.Context.Tutorial.BlockTutorialRequest)
            {
                return;
            }
            UbsubscibeVisualNotifications();
            _rpc.SubscibeVisualNotifications(area);
            _onSubscribe.Fire();
        }

        /// <summary>
        /// Only one march load runs at a time. Calls made during it only overwrite AreaToSubscribe,
        /// so if areas A, B and C are asked for during one load, only C is fetched afterwards and B
        /// is never sent.
        /// </summary>
        public void RequestToSubscribeKingdomMarchArea(KingdomArea area)
        {
            if (_manager.Context.Tutorial.BlockTutorialRequest)
            {
                return;
            }
            _requestMarches.AreaToSubscribe = area;
            if (!_requestMarches.SubscribeAreaRequested)
            {
                var mapArea = new MapArea
                {
                    X = area.X,
                    Y = area.Y,
                    Width = area.Width,
                    Height = area.Height,
                };
                if (!_requestMarches.Contains(mapArea))
                {
                    _requestMarches.AreaToSubscribe = null;
                    _requestMarches.Request();
                    _requestMarches.Add(mapArea);
                    _rpc.GetAllVisibleMarches(area)
                        .Then(info =>
                        {
                            // Bookkeeping is reset before any follow-up, so the recursive call
                            // below sees no request in flight.
                            _requestMarches.ResetRequest();
                            _manager.UpdateMarches(info.Marches);
                            _requestMarches.Remove(mapArea);
                            if (_requestMarches.AreaToSubscribe != null)
                            {
                                RequestToSubscribeKingdomMarchArea(_requestMarches.AreaToSubscribe);
                            }
                        }, exception =>
                        {
                            // On failure the bookkeeping is reset but the pending area is not
                            // resent; it waits in AreaToSubscribe until the next call.
                            _requestMarches.Remove(mapArea);
                            _requestMarches.ResetRequest();
                        });
                }
            }
        }

        /// <summary>
        /// Uses the same one-at-a-time scheme as the march request, but the response is compressed
        /// object data that becomes cell records before the manager receives it.
        /// </summary>
        public void RequestToSubscribeKingdomArea(KingdomArea area)
        {
            if (_manager.Context.Tutorial.BlockTutorialRequest)
            {
                return;
            }
            _requestArea.AreaToSubscribe = area;
            if (!_requestArea.SubscribeAreaRequested)
            {
                var mapArea = new MapArea
                {
                    X = area.X,
                    Y = area.Y,
                    Width = area.Width,
                    Height = area.Height,
                };
                if (!_requestArea.Contains(mapArea))
                {
                    _requestArea.AreaToSubscribe = null;
                    _requestArea.Request();
                    _requestArea.Add(mapArea);
                    _rpc.GetKingdomObjects(area)
                        .Then(info =>
                        {
                            // The in-flight flag stays set until the decompressed records are
                            // delivered, so no second area load starts while decompression runs.
                            _executor.QueueUserWorkItem(() => ToCellData(area, info))
                                .Then(data =>
                                {
                                    _requestArea.ResetRequest();
                                    _manager.UpdateArea(area, data);
                                    _requestArea.Remove(mapArea);
                                    if (_requestArea.AreaToSubscribe != null)
                                    {
                                        RequestToSubscribeKingdomArea(_requestArea.AreaToSubscribe);
                                    }
                                });
                        }, exception =>
                        {
                            _requestArea.Remove(mapArea);
                            _requestArea.ResetRequest();
                        });
                }
            }
        }

        public IUnityTask<KingdomCellInfo> RequestCellInfo(KingdomLocation location)
        {
            var cell = new Point(location.X, location.Y);
            // While the tutorial blocks requests, the caller gets an empty cell info resolved on
            // the game dispatcher, and nothing is cached or sent.
            if (_manager.Context.Tutorial.BlockTutorialRequest)
            {
                return new UnityTask<KingdomCellInfo>(tsk =>
                {
                    tsk.Resolve(new KingdomCellInfo());
                }, _manager.Context.GameProvider.Dispatcher);
            }
            // Concurrent requests for the same cell share one task; the entry is removed when it
            // completes so the next call fetches fresh data.
            if (!_requestsCellInfo.TryGetValue(cell, out var request))
            {
                request =_rpc.GetKingdomCellInfo(location)
                    .Then(info =>
                    {
                        _requestsCellInfo.Remove(cell);
                        _manager.UpdateCell(new MapPoint(location.X, location.Y), info);
                    }, exception =>
                    {
                        _requestsCellInfo.Remove(cell);
                        // A failure is logged under this class's name and the shared task is
                        // dropped, so the next call tries again.
                        _logger.LogError(GetType().Name, exception.Message);
                    });
                _requestsCellInfo.Add(cell, request);
            }
            return request;
        }

        public IUnityTask<KingdomCellObjectRpc> RequestCell(KingdomLocation location)
        {
            var cell = new Point(location.X, location.Y);
            if (_manager.Context.Tutorial.BlockTutorialRequest)
            {
                // During the tutorial the answer comes from the current kingdom's local grid
                // instead of the server.
                return new UnityTask<KingdomCellObjectRpc>(tsk =>
                {
                    tsk.Resolve(_manager.Context.CurrentKingdom.Grid.Get((MapPoint) location).Data);
                }, _manager.Context.GameProvider.Dispatcher);
            }
            if (!_requestsCellObject.TryGetValue(cell, out var request))
            {
                request = _rpc.GetSingleObject(location)
                    .Then(info =>
                    {
                        _requestsCellObject.Remove(cell);
                        _manager.UpdateCell((MapPoint) location, info, false);
                    }, exception =>
                    {
                        _requestsCellObject.Remove(cell);
                    });
                _requestsCellObject[cell] = request;
            }
            return request;
        }

        public void Dispose()
        {
            _requestsCellInfo.Clear();
            _requestMarches.Dispose();
            _requestArea.Dispose();
        }
        
        /// <summary>
        /// Rows map to consecutive y values from area.Y and cells to consecutive x values from
        /// area.X, so with X = 10 and Y = 20 the second cell of the third row lands at (11, 22).
        /// Null and empty-type cells still advance x but are left out of the result.
        /// </summary>
        private List<CellData> ToCellData(KingdomArea area, CompressedKingdomObjectsResponse info)
        {
            var decompressor = new KingdomObjectDecompressor(info);
            var result = new List<CellData>();

            int y = area.Y;

            foreach (var row in info.Rows)
            {
                int x = area.X;

                foreach (var cell in row.Cells)
                {
                    var data = decompressor.Decompress(cell);

                    if (data != null && data.ObjectType != (int) KingdomCellObjectType.EmptyKingdomCell)
                    {
                        result.Add(new CellData
                        {
                            Point = new MapPoint(x, y),
                            Data = data
                        });
                    }

                    x++;
                }

                y++;
            }

            return result;
        }
    }
}
