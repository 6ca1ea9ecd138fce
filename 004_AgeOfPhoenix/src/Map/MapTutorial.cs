/*
 * Drives the map tutorial state. When the map view reports that it has loaded, the handler may
 * build a staged kingdom, then calls every map-loaded listener in the order they were added.
 * CreateFakeKingdom asks for the lock-cell grid and searches outward from the user's location for
 * the nearest unlocked cell. It then writes the user city and a level 1 food generator into the
 * user kingdom through one UpdateArea call. GetTutorialObjectPosition and CheckForTutorial read
 * the Tutorial* properties it fills, so both report nothing until that callback has run.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using Map.Objects;
using Map.Utils;
using Map.View;
using Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Map
{
	public class MapTutorial
	{
		private readonly MapManager _provider;
		private readonly GameContextProvider _contextProvider;
		private readonly MapContext _context;
		private readonly MapViewManager _mapViewManager;

		private List<Action> _onMapLoadedListeners;

		/// <summary>
		/// Bound to the context provider's lifetime; NotifyMapSelect fires it with the chosen
		/// point.
		/// </summary>
		private Signal<MapPoint> _onMapSelect;

		public MapTutorial(MapManager provider, GameContextProvider contextProvider, MapContext context, MapViewManager mapViewManager)
		{
			_provider = provider;
			_contextProvider = contextProvider;
			_context = context;
			_mapViewManager = mapViewManager;

			_onMapLoadedListeners = new List<Action>();

			// Hooks the view's load event, so LocationViewLoadedHandler runs when the location
			// view loads, for as long as the context provider's lifetime lasts.
			_mapViewManager.SubscribeOnLoad(contextProvider.Lifetime, LocationViewLoadedHandler);

			_onMapSelect = new Signal<MapPoint>(contextProvider.Lifetime);
		}

		/// <summary>
		/// Fixed at false, so LocationViewLoadedHandler skips CreateFakeKingdom and only notifies
		/// listeners.
		/// </summary>
		public bool TutorialInProgress
		{
			get { return false; }
		}

		public bool BlockTutorialRequest
		{
			get { return false; }
		}

		/// <summary>
		/// Reads the static TutorialManager flag rather than this class's own TutorialInProgress,
		/// so it can be true while TutorialInProgress is false.
		/// </summary>
		public bool BlockTutorialMapSelect
		{
			get
			{
				return TutorialManager.TutorialInProgress;
			}
		}

		/// <summary>
		/// Null unless assigned; CreateFakeKingdom's grid callback fills all four Tutorial*
		/// properties together.
		/// </summary>
		public KingdomCellObjectRpc TutorialObject { get; set; }
		public KingdomLocation TutorialLocation { get; set; }
		public ResourceInfo TutorialResourceInfo { get; set; }
		public KingdomCellInfo TutorialCellInfo { get; set; }

		public Camera ViewCamera
		{
			get { return _mapViewManager.Camera; }
		}

		public void SubscribeOnMapLoaded(Lifetime lifetime, Action onMapLoadedListener)
		{
			_onMapLoadedListeners.Add(lifetime, onMapLoadedListener);
		}

		public void SubscribeOnMapSelect(Lifetime lifetime, Action<MapPoint> onMapSelectListener)
		{
			_onMapSelect.Subscribe(lifetime, onMapSelectListener);
		}

		private void NotifyMapLoaded()
		{
			// Listeners run synchronously in list order, so an exception in one stops the rest
			// from being called.
			foreach (var onMapLoaded in _onMapLoadedListeners)
			{
				onMapLoaded();
			}
		}

		private void NotifyMapSelect(MapPoint point)
		{
			_onMapSelect.Fire(point);
		}
		
		public void CreateFakeKingdom()
		{
			// All work happens inside the callback, so the Tutorial* properties stay unset until
			// the lock grid is delivered.
			_context.GameProvider.LockCellProvider.GetGridAsync(_context.Lifetime, lockCells =>
			{
				var location = _context.User.Location;

				// A single food entry of 400 with zero delta; the same instance is placed in
				// TutorialCellInfo's storage list.
				TutorialResourceInfo = new ResourceInfo()
				{
					Amount = 400,
					Delta = 0,
					ResourceType = ResourceType.Food
				};

				TutorialCellInfo = new KingdomCellInfo()
				{
					ResourceStorage = new ResourceState()
					{
						Resources = new List<ResourceInfo>() { TutorialResourceInfo }
					}
				};
				
				TutorialObject = new KingdomCellObjectRpc()
				{
					ObjectType = (int)KingdomCellObjectType.ResourceGenerator,
					GeneratorKind = (int)ResourceType.Food,
					ObjectLevel = 1,
					MarchId = null,
					MarchAllianceId = null
				};
				
				// Nearest unlocked cell around the user's own cell; the user's cell is only
				// returned when the search finds nothing.
				var foundCell = FindAvailable(lockCells, new Point(location.X, location.Y));
				TutorialLocation = new KingdomLocation(foundCell.x, foundCell.y);

				// A 1 by 1 area anchored at the user's location, passed together with both staged
				// cells.
				var area = new KingdomArea(location, 1, 1);
				_context.UserKingdom.UpdateArea(area, new List<CellData>()
				{
					new CellData()
					{
						// The city cell is built from the start-of-game user info, with the shield
						// shown and no alliance or march attached.
						Data = new KingdomCellObjectRpc()
						{
							ObjectType = (int) KingdomCellObjectType.UserCity,
							ObjectLevel = Game.State.StartUserInfo.CitadelLevel,
							CityName = Game.State.StartUserInfo.CityName,
							ShouldShowCityShield = true,
							CityAllianceId = null,
							MarchAllianceId = null,
							MarchId = null
						},
						Point = (MapPoint)location
					},
					new CellData()
					{
						Data = TutorialObject,
						Point = new MapPoint(TutorialLocation.X, TutorialLocation.Y)
					}
				});
			});
		}

		private void OnMapClick(Vector3 position)
		{
			MapPoint pos = _context.Converter.WorldToMap(position);
		}

		public bool GetTutorialObjectPosition(out Vector3 result)
		{
			// Zero is the output whenever false is returned.
			result = Vector3.zero;
			
			if (TutorialLocation == null)
			{
				return false;
			}

			var location = _context.User.Location;
			var mapPoint = new MapPoint(TutorialLocation.X, TutorialLocation.Y);
			result = _context.Converter.MapToWorld(mapPoint).ToVector3();
						
			return true;
		}

		public bool CheckForTutorial(KingdomLocation location)
		{
			// False when either side is null; otherwise KingdomLocation.Equals decides.
			return (TutorialLocation != null && location != null && location.Equals(TutorialLocation));
		}

		public void SetupTutorialLocation(KingdomCellObjectRpc resourceLocation)
		{
			if (!TutorialManager.TutorialInProgress)
			{
				return;
			}
		}

		public void ClearTutorialLocation()
		{
		}

		private void LocationViewLoadedHandler()
		{
			if (TutorialInProgress)
			{
				CreateFakeKingdom();
			}
			
			// Listeners are notified right after CreateFakeKingdom is started, which may come
			// before its grid callback has filled the tutorial properties.
			NotifyMapLoaded();
		}

		/// <summary>
		/// Searches square rings of growing radius around startPoint and returns the first cell
		/// whose lock bit is false. Each ring tests the top row, the bottom row, the left column
		/// and then the right column, so corners are tested twice. For start (5,5), ring 1 visits
		/// (4,4),(5,4),(6,4), then (4,6),(5,6),(6,6), then the x=4 and x=6 columns. The start cell
		/// itself is never tested. If no free cell lies within 9999 rings, startPoint comes back.
		/// </summary>
		private Point FindAvailable(BitArea lockCells, Point startPoint)
		{
			int width = lockCells.Width;
			int height = lockCells.Height;

			Point foundPoint = startPoint;
			
			for (int i = 1; i < 10000; i++)
			{
				for (var x = startPoint.x - i; x <= startPoint.x + i; x++)
				{
					var y = startPoint.y - i;
					// Keeps ring cells near the map edges from indexing outside the grid, because
					// BitArea does no range checks of its own.
					if (x >= 0 && y >= 0 && x < width && y < height)
					{
						if (!lockCells[x, y])
						{
							return new Point(x, y);
						}
					}
				}

				for (var x = startPoint.x - i; x <= startPoint.x + i; x++)
				{
					var y = startPoint.y + i;
					if (x >= 0 && y >= 0 && x < width && y < height)
					{
						if (!lockCells[x, y])
						{
							return new Point(x, y);
						}
					}
				}

				for (var y = startPoint.y - i; y <= startPoint.y + i; y++)
				{
					var x = startPoint.x - i;
					if (x >= 0 && y >= 0 && x < width && y < height)
					{
						if (!lockCells[x, y])
						{
							return new Point(x, y);
						}
					}
				}

				for (var y = startPoint.y - i; y <= startPoint.y + i; y++)
				{
					var x = startPoint.x + i;
					if (x >= 0 && y >= 0 && x < width && y < height)
					{
						if (!lockCells[x, y])
						{
							return new Point(x, y);
						}
					}
				}
			}

			return foundPoint;
		}
	}
}
