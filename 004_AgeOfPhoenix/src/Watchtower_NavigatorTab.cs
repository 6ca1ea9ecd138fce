/*
 * Lists the map objects found by the watchtower, filtered by location type and level range, in an
 * infinite scroll that loads results page by page over RPC. Open and the two filter popups set the
 * type and level indexes, reset paging and call RequestNextItems, whose response appends a
 * distance-sorted page to _items and rebinds the counters. The scroll builds rows through
 * GetItemCount, GetItemType and GetListItem, and GetListItem asks for the next page when it builds
 * a row near the end. A captured request id drops stale responses, and a change to the watch range
 * boost restarts loading from page zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using UnityEngine.UI;
using Binding;

public class Watchtower_NavigatorTab: ATab, IContentFiller
{
	/// <summary>
	/// Where this tab stands in the Watchtower window (UIPrefabsConfig), for GetTab.
	/// </summary>
	public enum Tabs
	{
		Locations = 1,
	}

	/// <summary>
	/// City levels come in ranges of three up to 21, so the town filter has 21 / 3 = 7 ranges (1-3
	/// up to 19-21) plus the all-levels entry, while other objects have one entry per level from 1
	/// to 6.
	/// </summary>
	private const int CITY_LEVEL_STEP = 3;
	private const int MAX_CITY_LEVEL = 21;
	private const int MAX_MAP_OBJECT_LEVEL = 6;
	[SerializeField]
	private InfiniteScroll _infiniteScroll;
	[SerializeField]
	private ScrollRect _itemsScroll;
	[Header("items")]
	[SerializeField]
	private WatchtowerItemCity _itemCity;
	[SerializeField]
	private WatchtowerItemGenerator _itemGenerator;
	[SerializeField]
	private WatchtowerItemMonster _itemMonster;
	[Bindable]
	private string LocationTypeFilterValue
	{
		get { return _locationTypesList[_selectedTypeIndex]; }
	}

	[Bindable]
	private string LocationLevelFilterValue
	{
		// The level index must be valid for whichever list CurrentLevels returns: _levels has 7
		// entries and _cityLevels has 8, so index 7 exists only for towns.
		get { return CurrentLevels[_selectedLevelIndex]; }
	}

	[Bindable]
	[BindableDesc("Search range: {0}")]
	private string SearchRangeValue(string localeID)
	{
		// The localized format gets the current watch radius from the boosts bag, wrapped in a
		// rich-text color tag.
		return string.Format(ScriptLocalization.Get(localeID), string.Format("<color=#F1E2B4FF>{0}</color>", BoostBagEx.GetWatchRadius(Game.State.BoostsBag)));
	}

	[Bindable]
	[BindableDesc("Found: {0}")]
	private string SearchResultValue(string localeID)
	{
		return string.Format(ScriptLocalization.Get(localeID), string.Format("<color=#F1E2B4FF>{0}</color>", _totalFoundCount));
	}

	[Bindable]
	private Binding.Collection Items
	{
		get { return new Binding.Collection(ItemsList); }
	}

	[Bindable]
	public bool IsLoading { get; private set; }

	private List<WatchTowerObject> ItemsList
	{
		// Each access filters and copies _items again; with the default _filter every item passes.
		get { return _items.Where(_filter).ToList(); }
	}

	private List<WatchTowerObject> _items = new List<WatchTowerObject>();

	private Func<WatchTowerObject, bool> _filter = delegate(WatchTowerObject item) { return true; };

	private int _selectedTypeIndex;

	private int _selectedLevelIndex;

	private List<String> _locationTypesList;

	private List<String> _cityLevels;

	private List<String> _levels;

	private uint _totalFoundCount;

	private uint _pageCount;

	private uint _pageLoadedCount;

	/// <summary>
	/// Incremented on each request; a response whose captured id no longer matches this value is
	/// ignored.
	/// </summary>
	private uint _requestId;

	/// <summary>
	/// Last user location seen by Open; it is null until the first Open, so the first Open never
	/// counts as a move.
	/// </summary>
	private KingdomLocation _myCoordinates;

	private List<string> CurrentLevels
	{
		get { return IsCityType ? _cityLevels : _levels; }
	}

	private ELocationType _selectedLocationType = ELocationType.Town;

	private bool IsCityType
	{
		// The type index is used directly as an ELocationType value here and in RequestNextItems.
		get { return _selectedTypeIndex == (int)ELocationType.Town; }
	}

	public void Open(ELocationType? filter = null)
	{
		var wasTypeSwitched = false;
		if (filter != null)
		{
			// This must be computed before _selectedTypeIndex is overwritten below.
			wasTypeSwitched = _selectedTypeIndex != (int)filter;
		}
		// A reload is needed only when a previous location is known and the user has moved,
		// because results are sorted by distance from the user.
		var isPageNeedLoad = _myCoordinates != null &&
			(_myCoordinates.X != Game.State.MapManager.Context.User.Location.X 
			|| _myCoordinates.Y != Game.State.MapManager.Context.User.Location.Y);
		if (filter != null)
		{
			_selectedTypeIndex = (int)filter;
		}
		_myCoordinates = Game.State.MapManager.Context.User.Location;
		// A type switch or a move resets paging and sets the level to all levels; otherwise the
		// earlier page state is kept.
		if (wasTypeSwitched || isPageNeedLoad)
		{
			ClearPageCounter();
			_selectedLevelIndex = 0;
		}
		_totalFoundCount = 0;
		var cityCellId = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.WatchTower);
		// Without a watchtower building there is no cell to open the window on, so nothing opens.
		if (cityCellId == null)
		{
			return;
		}
		OpenWindow(cityCellId);
	}

	protected override void ActivateCore(object data)
	{
		IsLoading = false;
		// Filters are built before binding because LocationTypeFilterValue and
		// LocationLevelFilterValue index the lists built here.
		InitFilters();
		ClearPageCounter();
		RequestNextItems();
		MakeBindReadyAndRebindAll();
        // Both subscriptions end with the tab's Lifetime.
        Game.State.BoostsBag.ListenBoostChange(Lifetime, OnBoostBagChanged_UpdateRadius);
		Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, OnMarchUpdated);
	}

	private void OnMarchUpdated(MarchInfo data)
	{
		foreach (var item in _infiniteScroll.transform.GetComponentsInChildren<WatchtowerItem>())
		{
			item.OnMarchUpdated(data);
		}
	}

    private void OnBoostBagChanged_UpdateRadius(SimpleBoostsList boosts) 
    {
        // Only a change that includes the watch tower range boost reloads, and it restarts from
        // page zero because the search area has changed.
        var radiusBoost = boosts.Boosts.Any(boost => boost.Kind == BoostKind.WatchTowerRangeValue);
		if (radiusBoost)
		{
		    RaisePropertyChanged("SearchRangeValue");

		    ClearPageCounter();
		    _items.Clear();
		    RequestNextItems();
		    RebindItems();
		}
    }

	private void InitFilters()
	{
		_locationTypesList = new List<string>();
		foreach (var type in Enum.GetValues(typeof(ELocationType)))
		{
			// One name per enum value, in the order Enum.GetValues returns them; the format fills
			// any placeholder with an empty string.
			_locationTypesList.Add(string.Format(ScriptLocalization.Get(type + "_name"), string.Empty));
		}
		_levels = new List<string> { ScriptLocalization.AllLevels };
		for (var j = 1; j <= MAX_MAP_OBJECT_LEVEL; j++)
		{
			_levels.Add(string.Format(ScriptLocalization.LevelValue, j));
		}
		_cityLevels = new List<string>(8) { ScriptLocalization.AllLevels };
		for (var j = 1; j <= (MAX_CITY_LEVEL / CITY_LEVEL_STEP); j++)
		{
			int lowerBound, upperBound;
			GetCityLevelBounds(j, out lowerBound, out upperBound);
			_cityLevels.Add(string.Format(ScriptLocalization.LevelRange, lowerBound, upperBound));
		}
	}

	private void GetLevelBounds(int index, out int lowerBound, out int upperBound)
	{
		// Index 0 means all levels, 1 to 6; any other index n means exactly level n, so index 3
		// gives 3..3.
		lowerBound = index <= 0 ? 1 : index;
		upperBound = index <= 0 ? MAX_MAP_OBJECT_LEVEL : index;
	}

	private void GetCityLevelBounds(int index, out int lowerBound, out int upperBound)
	{
		// Index 0 gives 1..21, and index n gives (n-1)*3+1 up to n*3, so index 2 gives 4..6 and
		// index 7 gives 19..21.
		lowerBound = index <= 0 ? 1 : (index - 1) * CITY_LEVEL_STEP + 1;
		upperBound = index <= 0 ? MAX_CITY_LEVEL : index * CITY_LEVEL_STEP;
	}

	private void GetCurrentLevelBounds(out int lowerBound, out int upperBound)
	{
		if (IsCityType)
		{
			GetCityLevelBounds(_selectedLevelIndex, out lowerBound, out upperBound);
		}
		else
		{
			GetLevelBounds(_selectedLevelIndex, out lowerBound, out upperBound);
		}
	}

	private void RequestNextItems(bool refresh = true)
	{
		// While IsLoading is set, OnScrollChanged and CheckForLoadNextPage do not send another
		// request.
		IsLoading = true;
		RaisePropertyChanged("IsLoading");
		_requestId++;
		var currentRequestId = _requestId;
		int lowerBound;
		int upperBound;
		GetCurrentLevelBounds(out lowerBound, out upperBound);
		// This field changes only when a request is made; GetListItem and GetItemType read it to
		// choose the row prefab.
		_selectedLocationType = (ELocationType)_selectedTypeIndex;
		// The page sent is _pageLoadedCount, so the first request after ClearPageCounter asks for
		// page 0.
		var watcherRequest = new WatchTowerRequest
		{
			GeneratorKind = (int)LocationTypeToGeneratorKind(_selectedLocationType),
			ObjectType = (int)LocationTypeToCellType(_selectedLocationType),
			GeneratorIsMonsterHideout = _selectedLocationType == ELocationType.InvadersLair,
			PageNumber = _pageLoadedCount,
			Range = new ObjectLevelRange
			{
				MinimalLevel = lowerBound,
				MaximalLevel = upperBound
			}
		};
		Game.Rpc.GetWatchTowerObjects(watcherRequest)
			.Then(delegate(WatchTowerObjects response)
			{
				// Too late, a newer request was made
				if (currentRequestId != _requestId)
				{
					return;
				}
				IsLoading = false;
				RaisePropertyChanged("IsLoading");
				// A page-0 response replaces the list and scrolls back to the first row; later
				// pages are appended.
				if (_pageLoadedCount == 0)
				{
					_items.Clear();
					_infiniteScroll.GoToListItem(0);
				}
				// Sorting applies within this page only; pages already in _items are not
				// re-sorted.
				var newItems = response.Objects.OrderBy(item => Game.State.MapManager.Context.User.Location.DistanceTo(item.Location));
				_items.AddRange(newItems);
				_pageCount = response.PagesCount;
				// The loaded-page count grows by one per response as long as it does not exceed
				// the server's PagesCount.
				if (_pageLoadedCount <= _pageCount)
				{
					_pageLoadedCount++;
				}
				_totalFoundCount = response.TotalFound;
				_infiniteScroll.MarkForRefresh = true;
				RebindItems();
			});
	}

	/// <summary>
	/// Towns and invaders have their own row prefabs, and every other type uses the generator row.
	/// </summary>
	private GameObject GetTargetPrefab(ELocationType currType)
	{
		switch (currType)
		{
			case ELocationType.Town:
				return _itemCity.gameObject;
			case ELocationType.Invader:
				return _itemMonster.gameObject;
			default:
				return _itemGenerator.gameObject;
		}
	}

	private int GetTargetTypeIndex(ELocationType currType)
	{
		switch (currType)
		{
			case ELocationType.Town:
				return (int)ELocationType.Town;
			case ELocationType.Invader:
				return 1;
			default:
				return 2;
		}
	}

	private void RebindItems()
	{
		RaisePropertyChanged("SearchResultValue");
		RaisePropertyChanged("LocationLevelFilterValue");
	}

	public void LocationTypeFilterClick()
	{
		var data = new ToggleListSelectorContent.Data
		{
			SelectedItem = _selectedTypeIndex,
			OnSelectAction = OnLocationTypeFilterChange,
			Title = ScriptLocalization.LocationType,
			Values = _locationTypesList
		};
		Game.UI.OpenPopup(PopupId.ToggleListSelectorPopup, data);
	}

	private void OnLocationTypeFilterChange(int selectedItem)
	{
		// Choosing the current type again does nothing, so no request is sent.
		if (_selectedTypeIndex == selectedItem)
		{
			return;
		}
		_items.Clear();
		_selectedTypeIndex = selectedItem;
		// The level index is reset because the level list can switch between the town and non-town
		// lists.
		_selectedLevelIndex = 0;
		ClearPageCounter();
		RequestNextItems();
		RebindItems();
		_infiniteScroll.RebuildContent();
	}

	public void OnScrollChanged(Vector2 offset)
	{
		// A page is requested only when nothing is loading, fewer pages are loaded than reported,
		// and the vertical normalized position is within float.Epsilon of 1, the top end of a
		// Unity ScrollRect.
		if (IsLoading || _pageLoadedCount >= _pageCount || Math.Abs(_itemsScroll.verticalNormalizedPosition - 1) >= float.Epsilon)
		{
			return;
		}
		RequestNextItems();
	}

	public void LocationLevelFilterClick()
	{
		var title = IsCityType ? ScriptLocalization.ChooseTownLevel : ScriptLocalization.ChooseLocationLevel;
		var data = new ToggleListSelectorContent.Data
		{
			SelectedItem = _selectedLevelIndex,
			OnSelectAction = OnLocationLevelFilterChange,
			Title = title,
			Values = CurrentLevels
		};
		Game.UI.OpenPopup(PopupId.ToggleListSelectorPopup, data);
	}

	private void ClearPageCounter()
	{
		// Resetting both counters makes the next request ask for page 0, and the response to that
		// request replaces _items.
		_pageLoadedCount = 0;
		_pageCount = 0;
	}

	private void OnLocationLevelFilterChange(int selectedItem)
	{
		if (_selectedLevelIndex == selectedItem)
		{
			return;
		}
		_items.Clear();
		_selectedLevelIndex = selectedItem;
		ClearPageCounter();
		RequestNextItems();
		RebindItems();
		_infiniteScroll.RebuildContent();
	}

	public void SetupItem(GameObject gObj, object data, bool isNew)
	{
		var item = gObj.GetComponent<WatchtowerItem>();
		item.Init((WatchTowerObject)data);
	}

	private KingdomCellObjectType LocationTypeToCellType(ELocationType locationType)
	{
		switch (locationType)
		{
			case ELocationType.Invader:
				return KingdomCellObjectType.Monster;
			case ELocationType.Town:
				return KingdomCellObjectType.UserCity;
			case ELocationType.Farmlands:
			case ELocationType.GoldFields:
			case ELocationType.IronDeposits:
			case ELocationType.SilverAltar:
			case ELocationType.HewersCamp:
			case ELocationType.LumberjacksShed:
			// Invaders' lairs are sent as resource generators; the request tells them apart with
			// GeneratorIsMonsterHideout.
			case ELocationType.InvadersLair:
				return KingdomCellObjectType.ResourceGenerator;
			case ELocationType.Ruins:
				return KingdomCellObjectType.PassiveRuins;
			case ELocationType.Satellite:
				return KingdomCellObjectType.SatelliteCity;
			default:
				return default(KingdomCellObjectType);
		}
	}

	private KingdomCellGeneratorType LocationTypeToGeneratorKind(ELocationType locationType)
	{
		switch (locationType)
		{
			case ELocationType.Farmlands:
				return KingdomCellGeneratorType.FoodGenerator;
			case ELocationType.GoldFields:
				return KingdomCellGeneratorType.GoldGenerator;
			case ELocationType.IronDeposits:
				return KingdomCellGeneratorType.IronGenerator;
			case ELocationType.SilverAltar:
				return KingdomCellGeneratorType.SilverGenerator;
			case ELocationType.HewersCamp:
				return KingdomCellGeneratorType.StoneGenerator;
			case ELocationType.LumberjacksShed:
				return KingdomCellGeneratorType.WoodGenerator;
			// Types that are not resource fields, including InvadersLair, send the default
			// generator kind.
			default:
				return default(KingdomCellGeneratorType);
		}
	}

	public GameObject GetListItem(int index, int itemType, GameObject obj)
	{
		// A recycled object is destroyed and a fresh one is instantiated, because the prefab
		// depends on the selected type.
		if (obj != null)
		{
			Destroy(obj);
		}
		obj = Instantiate(GetTargetPrefab(_selectedLocationType));
		if (ItemsList[index] == null)
		{
			RaisePropertyChanged("ItemsList");
		}
		var item = obj.GetComponent<WatchtowerItem>();
		item.Init(ItemsList[index]);
		var itemData = ItemsList[index];
		item.OnItemDestroy += delegate
		{
			// The item's current position is looked up at removal time, since earlier removals
			// shift later items.
			var i = ItemsList.IndexOf(itemData);
			_items.Remove(itemData);
			// Only a removal inside the visible rows marks the scroll for refresh.
			if (_infiniteScroll.GetVisibleIndexList().Contains(i)) {
			    _infiniteScroll.MarkForRefresh = true;
			}
		};
		var rt = obj.GetComponent<RectTransform>();
		// Each row is given a height of 250, and its width stays as in the prefab.
		rt.sizeDelta = new Vector2(rt.sizeDelta.x, 250);
		var listItems = _infiniteScroll.GetVisibleIndexList();
		// Building a row within the last visible-count rows triggers a page check; with 40 items
		// and 8 visible rows, any index from 32 up does.
		if (index >= ItemsList.Count - listItems.Count)
		{
			CheckForLoadNextPage();
		}
		return obj;
	}

	public void CheckForLoadNextPage()
	{
		// Loads when nothing is pending and _pageLoadedCount does not exceed _pageCount.
		if (!IsLoading && _pageLoadedCount <= _pageCount)
		{
			RequestNextItems();
		}
	}

	public int GetItemCount()
	{
		return _items.Where(_filter).Count();
	}

	public int GetItemType(int index)
	{
		// Every row gets the same type, taken from the selected location type, because only one
		// type is listed at a time.
		return GetTargetTypeIndex(_selectedLocationType);
	}

	protected override void DeactivateCore()
	{
	}
}
