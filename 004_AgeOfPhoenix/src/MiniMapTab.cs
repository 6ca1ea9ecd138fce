/*
 * Builds and drives a zoomable kingdom minimap tab. ActivateCore runs once per enable, because
 * OnDisable resets the guard. It clears the marker roots and refills them with markers placed
 * through the trapeze bounds projection. Watch-tower objects and alliance members arrive from RPC
 * replies, while satellites, alliance halls and the user's city are spawned at once. Every marker
 * is recorded in _objectsList, which the zoom handler and the sorting filters walk to fade,
 * rescale, show or hide markers. Zooming tweens _itemToZoom's scale around a focus pivot and
 * reruns OnMapZoomed on each tween update, so markers keep a constant effective size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using DG.Tweening;
using frame8.Logic.Misc.Other.Extensions;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.ResourceSystem;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Utils;

public class MiniMapTab : AnItemsTab
{
    [SerializeField]
    [Space]
    private MiniMapAnimationController animController;

    [SerializeField]
    private TrapezeBound bounds;

    [SerializeField]
    private MiniMapObject _miniMapObjectPrefab;
    [SerializeField]
    private RectTransform _mapRectTransform;
    [SerializeField]
    private Image _watchTowerZone;
    [SerializeField]
    private CanvasGroup _zoomdedBackCanvasGroup;
    [SerializeField]
    private AnimationCurve _zoomedBackAlphaCurve;
    [Header("ObjectsRoots")]
    [SerializeField]
    private RectTransform _navigationCornersRoot;
    [SerializeField]
    private RectTransform _watchTowerObjects;
    [SerializeField]
    private RectTransform _allianceMembersRoot;
    [SerializeField]
    private RectTransform _satellitesRoot;
    [SerializeField]
    private RectTransform _allianceHallsRoot;
    [SerializeField]
    private RectTransform _userCityRoot;

    [Header("Sorting")]
    [SerializeField]
    private RectTransform _sortingItemsParent;
    [SerializeField]
    private MiniMapSortingItem _sortingPrefab;
    [SerializeField]
    private RectTransform _sortingButtonArrow;
    [SerializeField]
    private CanvasGroup _sortingGroupCanvas;
    private bool _isSortingButtonsOpened;
    /// <summary>
    /// Baseline Y of the sorting group. InitSortingGroup resets it to 0, and the closed state sits
    /// below this baseline.
    /// </summary>
    private float _iniSortingGroupY;

    [Header("Zoom")]
    [SerializeField]
    [Range(0, 1)]
    private float _initZoomValue;
    [SerializeField]
    [Range(0, 5)]
    private float _scrollLimit;
    [SerializeField]
    private RectTransform _itemToZoom;
    [SerializeField] private float _scaleSpeed;
    /// <summary>
    /// Lower clamp for zoom, and the reference size that markers are counter-scaled against.
    /// </summary>
    [SerializeField] private float _minScale;
    [SerializeField] private float _maxScale;

    [Header("InfoPanel")]
    [SerializeField]
    private CanvasGroup _infoPanel;
    /// <summary>
    /// Recreated on each activation; RPC callbacks keep appending to it after ActivateCore has
    /// returned.
    /// </summary>
    private List<MiniMapObject> _objectsList;
    private bool _isInfoPanelOpened;
    /// <summary>
    /// Guards ActivateCore against rebuilding while already open; only OnDisable clears it.
    /// </summary>
    private bool _opened;

    [Binding.Bindable]
    private AsyncSprite BackImage
    {
        get
        {
            // Reading this getter notifies the animation controller. If the sprite is already
            // ready, or there is no live Lifetime to subscribe with, it is notified at once;
            // otherwise it is notified when the load finishes.
            var result = IconPreloader.LoadExternalSprite("mini_map_background");
            if (result != null)
            {
                if (result.IsReady || Lifetime == null || Lifetime.IsTerminated)
                {
                    animController.OnImageLoaded();
                }
                else
                {
                    result.SubscribeOnLoaded(Lifetime, s => { animController.OnImageLoaded(); });
                }
            }

            return result;
        }
    }

    [Binding.Bindable]
    private AsyncSprite BackZoomedImage
    {
        get { return IconPreloader.LoadExternalSprite("mini_map_background_zoomed"); }
    }

    private void OnDisable()
    {
        // Clearing the guard lets the next activation after a re-enable rebuild every marker.
        _opened = false;
    }

    protected override void ActivateCore(object data)
    {
        if (_opened)
        {
            return;
        }

        _opened = true;

        AgeOfPhoenix.Client.Assets.System.Core.Game.CoroutineProvider.StartCoroutine(FitContentSize());

        animController.Init();

        _objectsList = new List<MiniMapObject>();

        ClearContainer(_navigationCornersRoot);
        ClearContainer(_watchTowerObjects);
        ClearContainer(_allianceMembersRoot);
        ClearContainer(_satellitesRoot);
        ClearContainer(_allianceHallsRoot);
        ClearContainer(_userCityRoot);

        // Each call sends its own watch-tower request, so markers of different kinds appear as
        // replies arrive, in whatever order.
        SpawnWatchTowerObject(KingdomCellObjectType.Monster, KingdomCellGeneratorType.EmptyGenerator);

        SpawnWatchTowerObject(KingdomCellObjectType.PassiveRuins, KingdomCellGeneratorType.EmptyGenerator);
        SpawnWatchTowerObject(KingdomCellObjectType.SatelliteCity, KingdomCellGeneratorType.EmptyGenerator);

        SpawnWatchTowerObject(KingdomCellObjectType.ResourceGenerator, KingdomCellGeneratorType.FoodGenerator,
            false);
        SpawnWatchTowerObject(KingdomCellObjectType.ResourceGenerator, KingdomCellGeneratorType.WoodGenerator,
            false);
        SpawnWatchTowerObject(KingdomCellObjectType.ResourceGenerator, KingdomCellGeneratorType.StoneGenerator,
            false);
        SpawnWatchTowerObject(KingdomCellObjectType.ResourceGenerator, KingdomCellGeneratorType.IronGenerator,
            false);
        SpawnWatchTowerObject(KingdomCellObjectType.ResourceGenerator, KingdomCellGeneratorType.SilverGenerator,
            false);
        SpawnWatchTowerObject(KingdomCellObjectType.ResourceGenerator, KingdomCellGeneratorType.GoldGenerator, 
            false);

        // The ResourceGenerator type paired with the EmptyGenerator and the lair flag set requests
        // monster lairs; the sorting filter tells these apart from plain resources by
        // isMonsterLair.
        SpawnWatchTowerObject(KingdomCellObjectType.ResourceGenerator, KingdomCellGeneratorType.EmptyGenerator, 
            true);

        // Alliance members are requested only when the user belongs to an alliance. The player's
        // own entry is filtered out because the user's city gets its own marker below.
        if (Game.State.AlliancesManager.UserAllianceId != null)
        {
            Game.Rpc.GetAllianceMembers(Game.State.AlliancesManager.UserAllianceId)
                .Then(result =>
                {
                    if (result == null)
                    {
                        return;
                    }

                    foreach (var cellInfo in result.Members.Where(m => !m.UserId.IsPlayer()))
                    {
                        SpawnObject(cellInfo.UserLocation, _allianceMembersRoot)
                            .Init(Lifetime, new MiniMapObject.MiniMapObjectInfo
                            {
                                location = cellInfo.UserLocation,
                                type = KingdomCellObjectType.UserCity,
                                userCityRelation = MiniMapObject.UserCityRelation.Ally,
                                name = cellInfo.CityName
                            });
                    }
                });
        }

        foreach (var sattelite in Game.State.SatelliteManager.UserSatellites)
        {
            SpawnObject(sattelite.SatelliteLocation, _satellitesRoot)
                .Init(Lifetime, new MiniMapObject.MiniMapObjectInfo
                {
                    location = sattelite.SatelliteLocation,
                    type = KingdomCellObjectType.SatelliteCity,
                    userCityRelation = MiniMapObject.UserCityRelation.My,
                });
        }

        foreach (var ah in Game.State.AllianceHallManager.AllianceHalls)
        {
            SpawnObject(ah.Info.Location, _allianceHallsRoot)
                .Init(Lifetime, new MiniMapObject.MiniMapObjectInfo
                {
                    location = ah.Info.Location,
                    type = KingdomCellObjectType.AllianceHall,
                    ahBoostKind = ah.Info.GetAllianceHallBoost().Kind,
                    name = ah.Info.GetLocalizedName()
                });
        }

        // The user's city marker is the anchor for the watch-tower zone, the initial scroll
        // centering and the opening zoom focus.
        var miniMapItem = SpawnObject(Game.State.MapManager.Context.User.Location, _userCityRoot)
            .Init(Lifetime, new MiniMapObject.MiniMapObjectInfo
            {
                location = Game.State.MapManager.Context.User.Location,
                type = KingdomCellObjectType.UserCity,
                name = Game.State.StartUserInfo.CityName,
                userCityRelation = MiniMapObject.UserCityRelation.My,
            });

        // The watch radius in kingdom units is scaled by the trapeze width at the user's row,
        // divided by the kingdom map width. For example, a radius of 100 with a row width of 800
        // and a map width of 1000 gives 80 local units.
        var radius = Game.State.BoostsBag.GetWatchRadius()*
                     bounds.GetTrapezeWidthAtGivenHeight(bounds.KingdomLocationToLocalPos(Game.State.MapManager.Context.User.Location).y)/GDConsts.KingdomMapWidth;

        // The zone is sized twice the radius wide and one radius tall, and is centered on the
        // user's city marker.
        _watchTowerZone.rectTransform.sizeDelta = new Vector2(radius*2f, radius);
        _watchTowerZone.rectTransform.anchoredPosition =
            miniMapItem.GetComponent<RectTransform>().anchoredPosition;
        // Scale is reset to 0.8 and the pivot centered before the content is offset by the city's
        // negated position, which brings the city to the view's center.
        _itemToZoom.localScale = new Vector3(0.8f, 0.8f);
        _itemToZoom.pivot = new Vector2(0.5f, 0.5f);
        _scrollRect.content.anchoredPosition = -miniMapItem.GetComponent<RectTransform>().anchoredPosition;

        // The info panel starts invisible at zero scale; InfoButtonClick later tweens it between
        // scales 1 and 0.75.
        _infoPanel.alpha = 0f;
        _infoPanel.transform.localScale = Vector3.zero;

        _sortingItemsParent.ClearChilds();
        // One sorting toggle is created for every MiniMapSortingType value, and each one reports
        // changes to OnSortingChaged.
        foreach (var type in (MiniMapSortingItem.MiniMapSortingType[]) Enum.GetValues(
            typeof(MiniMapSortingItem.MiniMapSortingType)))
        {
            var item = Instantiate(_sortingPrefab, _sortingItemsParent);
            item.Init(type, OnSortingChaged);
            item.gameObject.SetActive(true);
        }

        InitSortingGroup();

        // Applies the marker scale and alpha for the starting zoom to the markers that already
        // exist.
        OnMapZoomed();

        Transform t = this.transform;
        Canvas c = null;
        // Climbs to the root and keeps the last Canvas found, so c ends up as the outermost
        // canvas; its worldCamera converts the city's world position to screen space.
        while (t != null) 
        {
            Canvas current = t.GetComponent<Canvas>();
            if (current != null) 
            {
                c = current;
            }

            t = t.parent;
        }
        
        var screenPosition = RectTransformUtility.WorldToScreenPoint(c.worldCamera,
            miniMapItem.transform.position);

        // The opening zoom uses _initZoomValue as its delta, lasts one second, starts after a
        // one-second delay and is focused on the user's city.
        OnScrollRectZoom(_initZoomValue, screenPosition, c.worldCamera, 1f).SetDelay(1f).SetEase(Ease.InOutQuad);
        // Raising the change makes the binding re-read BackImage, whose getter notifies the
        // animation controller.
        RaisePropertyChanged("BackImage");
    }

    private MiniMapObject SpawnObject(KingdomLocation location,
        Transform root)
    {
        var item = Instantiate(_miniMapObjectPrefab);

        item.transform.SetParent(root);
        item.GetComponent<RectTransform>().anchoredPosition = bounds.KingdomLocationToLocalPos(location);
        // Counter-scales against the zoom container. With _minScale 0.5 and a container scale of
        // 0.8, the local scale is 0.625, which gives an effective 0.5.
        item.transform.localScale = Vector2.one*_minScale/_itemToZoom.localScale.x;
        item.gameObject.SetActive(true);
        _objectsList.Add(item);

        return item;
    }

    private void SpawnWatchTowerObject(KingdomCellObjectType type, KingdomCellGeneratorType generatorType,
        bool invadersLair = false)
    {
        // Every watch-tower request asks for object levels 0 through 6.
        Game.Rpc.GetWatchTowerObjects(new WatchTowerRequest
            {
                GeneratorKind = (int) generatorType,
                ObjectType = (int) type,
                GeneratorIsMonsterHideout = invadersLair,
                Range = new ObjectLevelRange
                {
                    MinimalLevel = 0,
                    MaximalLevel = 6
                }
            })
            .Then(result =>
            {
                if (result == null)
                {
                    return;
                }

                foreach (var cellInfo in result.Objects)
                {
                    // Watch-tower markers start fully transparent; OnMapZoomed reveals them only
                    // past its zoom threshold.
                    SpawnObject(cellInfo.Location, _watchTowerObjects)
                        .Init(Lifetime, new MiniMapObject.MiniMapObjectInfo
                        {
                            location = cellInfo.Location,
                            type = type,
                            generatorType = generatorType,
                            isWatchTowerObject = true,
                            isMonsterLair = invadersLair,
                        }).DoAlpha(0f, true, false);
                }
            });
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 localPos;

        // The click is converted to a map-local point, then back to a kingdom location. Confirming
        // the popup closes all UI and loads the map view at that location.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            _mapRectTransform,
            eventData.position,
            eventData.enterEventCamera,
            out localPos);

        var pos = bounds.LocalPosToKingdomLocation(localPos);

        Game.UI.OpenPopup(PopupId.GoToCoordinatesConfirmPopup,
            new GoToCoordinatesConfirmContent.Data()
            {
                Location = pos,
                SuccessCallback = () =>
                {
                    Game.UI.Manager.CloseAll();
                    Game.State.MapManager.View.Load(pos);
                },
            });

    }

    public void OnScrollRectValueChanged()
    {
        var currentNormalizedPosition = _scrollRect.normalizedPosition;
        // With _scrollLimit 1 and scale 2, the limit is 0.25, so each normalized axis is kept
        // within -0.25 to 1.25. The position is written only when an axis is out of range.
        var limit = _scrollLimit/_itemToZoom.localScale.x/2f;

        if (currentNormalizedPosition.x < 0 - limit ||
            currentNormalizedPosition.y < 0 - limit ||
            currentNormalizedPosition.x > 1 + limit ||
            currentNormalizedPosition.y > 1 + limit)
        {
            _scrollRect.normalizedPosition = new Vector2(
                Mathf.Clamp(currentNormalizedPosition.x, 0 - limit, 1 + limit),
                Mathf.Clamp(currentNormalizedPosition.y, 0 - limit, 1 + limit));
        }
    }

    public void OnScrollRectZoom(float delta, Vector2 focusPosition, Camera eventCamera)
    {
        // Input-driven zooms tween over 0.25 seconds.
        OnScrollRectZoom(delta, focusPosition, eventCamera, .25f);
    }

    public Tweener OnScrollRectZoom(float delta, Vector2 focusPosition, Camera eventCamera, float duration)
    {
        if (Mathf.Abs(delta) <= float.Epsilon)
        {
            return null;
        }

        // Zoom is multiplicative: at scale 1, with _scaleSpeed 0.5 and delta 0.2, the new scale is
        // 1.1. It is then clamped to the min and max scale, and Z is forced to 1.
        var newZoom = _itemToZoom.localScale.x + _itemToZoom.localScale.x*_scaleSpeed*
            delta;

        var scale = (Vector3.one*Mathf.Clamp(newZoom, _minScale, _maxScale)).SetZ(1);
        // Stops any running scale tween first, so successive zoom inputs do not compete.
        _itemToZoom.DOKill();
        var tween = _itemToZoom.DOScale(scale, duration).OnUpdate(() => OnMapZoomed());
        
        Vector2 localPoint;
        // The focus point is measured in the unscaled _staticItemToZoom space. It is then remapped
        // across _itemToZoom's size, centered on zero, into pivot coordinates, so scaling grows
        // around the point under the cursor.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            _staticItemToZoom,
            focusPosition,
            eventCamera,
            out localPoint);

        var pivot = new Vector2(
            localPoint.x.Remap01(0 - _itemToZoom.sizeDelta.x/2, 0 + _itemToZoom.sizeDelta.x/2),
            localPoint.y.Remap01(0 - _itemToZoom.sizeDelta.y/2, 0 + _itemToZoom.sizeDelta.y/2)
            );

        // The pivot changes immediately while the scale change is tweened.
        _itemToZoom.SetPivot(pivot);

        return tween;
    }

    public float GetNormalizedScale()
    {
        // Gives the current scale's position between the min and max scale, which the background
        // curve reads.
        return _itemToZoom.localScale.x.Remap01(_minScale, _maxScale);
    }

    private void OnMapZoomed()
    {
        // Watch-tower markers are shown once the scale exceeds three times the minimum; for
        // example, with _minScale 0.5 that means above 1.5.
        var showMiniWatchZones = _itemToZoom.localScale.x/_minScale > 3;
        var watchTowerObjects = _objectsList.Where(o => o.Info.isWatchTowerObject).ToList();
        for (int i = 0; i < watchTowerObjects.Count; i++)
        {
            watchTowerObjects[i].DoAlpha(showMiniWatchZones ? 1 : 0, false, false);
        }

        // Every marker is counter-scaled on each tween update, so its on-screen size stays the
        // same while the map zooms.
        _objectsList.ForEach(o => o.SetScale(_minScale/_itemToZoom.localScale.x));
        // The zoomed background's opacity follows the curve across the normalized zoom range.
        _zoomdedBackCanvasGroup.alpha = _zoomedBackAlphaCurve.Evaluate(GetNormalizedScale());
    }

    private void OnSortingChaged(bool value, MiniMapSortingItem.MiniMapSortingType type)
    {
        // Maps each sorting type to a marker predicate; a type without a case here has no effect.
        switch (type)
        {
            case MiniMapSortingItem.MiniMapSortingType.Monsters:
                _objectsList.Where(o => o.Info.type == KingdomCellObjectType.Monster)
                    .ForEach(a => a.SetShown(value));
                break;
            case MiniMapSortingItem.MiniMapSortingType.MonsterLairs:
                // Lairs are picked out by their flag, because their object type is
                // ResourceGenerator.
                _objectsList.Where(o => o.Info.isMonsterLair)
                    .ForEach(a => a.SetShown(value));
                break;
            case MiniMapSortingItem.MiniMapSortingType.Resources:
                // Lairs share the ResourceGenerator type, so they are excluded here and handled by the
                // MonsterLairs filter.
                _objectsList.Where(o => o.Info.type == KingdomCellObjectType.ResourceGenerator && !o.Info.isMonsterLair)
                    .ForEach(a => a.SetShown(value));
                break;
            case MiniMapSortingItem.MiniMapSortingType.Ruins:
                _objectsList.Where(o => o.Info.type == KingdomCellObjectType.PassiveRuins)
                    .ForEach(a => a.SetShown(value));
                break;
            case MiniMapSortingItem.MiniMapSortingType.Satellites:
                _objectsList.Where(o => o.Info.type == KingdomCellObjectType.SatelliteCity)
                    .ForEach(a => a.SetShown(value));
                break;
        }
    }

    public void InfoButtonClick()
    {
        // Toggles the panel between full scale and opacity, and 0.75 scale at zero opacity;
        // killing the running tweens first lets rapid clicks reverse mid-animation.
        _isInfoPanelOpened = !_isInfoPanelOpened;

        _infoPanel.DOKill();
        _infoPanel.transform.DOScale(_isInfoPanelOpened ? 1f : .75f, 0.15f)
            .SetEase(_isInfoPanelOpened ? Ease.OutBack : Ease.OutQuad);
        _infoPanel.DOFade(_isInfoPanelOpened ? 1 : 0, .15f);
    }

    public IEnumerator FitContentSize()
    {
        // to eliminate bug with fitting the content size
        yield return new WaitForEndOfFrame();
        yield return null;

        if (Game.IsPCVersion)
        {
            _itemToZoom.sizeDelta = new Vector2(3400f, _itemToZoom.sizeDelta.y);
        }
    }

    [SerializeField]
    private RectTransform _staticItemToZoom;

    private void InitSortingGroup()
    {
        _isSortingButtonsOpened = false;
        _iniSortingGroupY = 0f;
        // A zero-duration tween snaps the group 20 below the baseline. OpenSortingButtons uses 40
        // for its closed position.
        _sortingItemsParent.DOAnchorPosY(_isSortingButtonsOpened ? _iniSortingGroupY : _iniSortingGroupY - 20f, 0f);

        // The group starts hidden and non-interactable, with the arrow rotated to -90 degrees to
        // match the closed state.
        _sortingGroupCanvas.alpha = 0;
        _sortingGroupCanvas.interactable = _isSortingButtonsOpened;
        _sortingButtonArrow.DORotate(Vector3.forward*-90f, 0);
    }

    public void OpenSortingButtons()
    {
        // Each call flips the state, then slides the group, fades it and rotates the arrow between
        // -90 and 90 degrees to match the new state.
        _isSortingButtonsOpened = !_isSortingButtonsOpened;

        _sortingItemsParent.DOKill();
        _sortingItemsParent.DOAnchorPosY(_isSortingButtonsOpened ? _iniSortingGroupY : _iniSortingGroupY - 40f, 0.4f)
            .SetEase(Ease.OutExpo);

        _sortingGroupCanvas.DOKill();
        _sortingGroupCanvas.DOFade(_isSortingButtonsOpened ? 1 : 0, .2f);
        _sortingGroupCanvas.interactable = _isSortingButtonsOpened;

        _sortingButtonArrow.DOKill();
        _sortingButtonArrow.DORotate(Vector3.forward*(_isSortingButtonsOpened ? 90 : -90), 0.2f);
    }

    protected override void DeactivateCore()
    {
        // Only notifies the animation controller; the markers stay in place until the next
        // activation clears their roots.
        animController.OnClose();
    }
}
