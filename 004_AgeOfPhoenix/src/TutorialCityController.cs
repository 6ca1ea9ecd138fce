/*
 * Scene-side singleton for the tutorial in the city. It is loaded from Resources and parented
 * under the city root. On creation it gathers every PlaceComponent in the city. Places outside the
 * visible list get a hidden spot and no collider, unless that list contains 100, in which case
 * every place is kept unchanged. Activating a place turns its collider on and shows its spot,
 * either at once or with an animation and a fade. The group and focus methods first tween the
 * camera to the mean position of the places, and act in the tween's callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using AgeOfPhoenix.Client.System.Scripts.Components.City;

using DG.Tweening;

using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;

public class TutorialCityController : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer maskCity;
    [SerializeField]
    private SpriteRenderer maskResources;

    private TutorialCameraTools _cameraTools;

    /// <summary>
    /// Maps PlaceID to component and is rebuilt by InitPlaces; every lookup below goes through it,
    /// so ids not found in the city are ignored or give null.
    /// </summary>
    private Dictionary<int, PlaceComponent> _places = new Dictionary<int, PlaceComponent>();
    private static TutorialCityController _instance;

    public List<int> AvailablePlaces
    {
        get
        {
            return CampaignTutorialUtils.GetVisiblePlacesInCity();
        }
    }

    public static TutorialCityController GetInstance()
    {
        if (_instance == null)
        {
            // Awake, and so InitPlaces, runs inside Instantiate, before the object is parented to
            // the city root.
            var tutObj = (GameObject)Resources.Load("TutorialCityController");
            var go = Instantiate(tutObj);

            go.transform.SetParent(AgeOfPhoenix.Client.Assets.System.Core.Game.CityRoot.transform, false);
            _instance = go.GetComponent<TutorialCityController>();
            // Parenting keeps local values, so the world position and local scale are then reset
            // explicitly.
            _instance.transform.position = Vector3.zero;
            _instance.transform.localScale = Vector3.one;
        }

        return _instance;
    }

    private void Awake()
    {
        InitPlaces();      
    }
    
    private void InitPlaces()
    {
        var allPlaces = new List<PlaceComponent>();
        AgeOfPhoenix.Client.Assets.System.Core.Game.CityRoot.Places.GetComponentsInChildren(true, allPlaces);

        // PlaceIDs must be unique, as Dictionary.Add throws on a repeat.
        _places = new Dictionary<int, PlaceComponent>();

        var visiblePlaces = AvailablePlaces;

        if (visiblePlaces.Contains(100))
        {
            // In this branch spots and colliders are left as they are.
            allPlaces.ForEach(place => _places.Add(place.PlaceID, place));
            return;
        }

        foreach (var place in allPlaces)
        {
            if (place.Spot != null && !visiblePlaces.Contains(place.PlaceID))
            {
                place.Spot.color = new Color(1, 1, 1, 0);
            }
            _places.Add(place.PlaceID, place);
            // Every place, visible or not, starts with its collider off until ActivatePlace turns
            // it on.
            place.Collider = false;
        }
    }

    public Transform GetPlaceById(int id)
    {
        PlaceComponent res;
        if (_places.TryGetValue(id, out res))
            return res.transform;

        return null;
    }

    /// <summary>
    /// Activates every known place in turn, 4 seconds apart, after a 10 second wait.
    /// </summary>
    IEnumerator Test()
    {
        yield return new WaitForSeconds(10);
        foreach (var kv in _places)
        {
            ActivatePlace(kv.Key);
            yield return new WaitForSeconds(4);
        }
    }

    public void HighLightMapCityPart()
    {
        this.HighLight(this.maskCity, 70, 3);
    }

    public void HighLightMapResourcesPart()
    {
        this.HighLight(this.maskResources, 50, 3);
    }

    private void HighLight(SpriteRenderer sprite, float maxAlpha, float time)
    {
    }
    
    /// <summary>
    /// Does nothing for an unknown plot, or for a plot whose cell already has a state other than
    /// EmptyCell.
    /// </summary>
    public void ActivatePlace(int placeId, bool force = false)
    {
        if (!this._places.ContainsKey(placeId))
        {
            return;
        }

        var cell = AgeOfPhoenix.Client.Assets.System.Core.Game.State.City.GetCell(new CityCellId(placeId));
        if (cell != null && cell.State != BuildingCellState.EmptyCell)
        {
            return;
        }
        
        this.AnimateActivationPlace(placeId, force);
    }

    /// <summary>
    /// Expects a known id, since the indexer throws otherwise; ActivatePlace checks this first.
    /// </summary>
    public void AnimateActivationPlace(int placeId, bool force = false)
    {
        var place = this._places[placeId];
        place.Collider = true;
        // Force shows the spot at once; otherwise the place's first child is shown briefly as an
        // animation and the spot fades to full alpha over 2 seconds.
        if (force)
        {
            if (place.Spot != null)
            {
                place.Spot.color = Color.white;
            }
        }
        else
        {
            GameObject anim = place.transform.GetChild(0).gameObject;
            anim.SetActive(true);
            // The first child is hidden again through the game timeline with a 1.5 delay.
            AgeOfPhoenix.Client.Assets.System.Core.Game.Timeline.AddAction(() => anim.SetActive(false), 1.5f);
            if (place.Spot != null)
            {
                DOTween.ToAlpha(() => place.Spot.color, col => place.Spot.color = col, 1, 2);
            }
        }
    }

    public void ActivatePlacesForce(List<int> targetPlaces)
    {
        foreach (var p in targetPlaces)
        {
            this.ActivatePlace(p, true);
        }
    }

    public void ActivatePlaces(List<int> targetPlaces, bool placesIsActive = false, Action onFinishAction = null)
    {
        // The value 100 expands to every place in the city and switches to instant activation.
        if (targetPlaces.Contains(100))
        {
            var allPlaces = new List<PlaceComponent>();
            AgeOfPhoenix.Client.Assets.System.Core.Game.CityRoot.Places.GetComponentsInChildren(true, allPlaces);
            targetPlaces = new List<int>();
            allPlaces.ForEach(place => targetPlaces.Add(place.PlaceID));
            placesIsActive = true;
        }
        

        var avaragePosition = this.GetAveragePlacesPosition(targetPlaces);
        this._cameraTools = new TutorialCameraTools();
        this._cameraTools.MoveToPosition(avaragePosition, () =>
        {
            // Only empty cells are activated, and ActivatePlace repeats its own checks; the finish
            // action runs after the loop either way.
            foreach (var p in targetPlaces)
            {
                if (AgeOfPhoenix.Client.Assets.System.Core.Game.State.City.GetCell(new CityCellId { Id = p }).
                    State == BuildingCellState.EmptyCell)
                {
                    this.ActivatePlace(p, placesIsActive);
                }

            }

            if (onFinishAction != null)
            {
                onFinishAction();
            }
        });
    }

    /// <summary>
    /// Centers the camera on one place through the same tween, with no activation; an unknown id
    /// gets no position added.
    /// </summary>
    public void SetFocusToBuilding(int place, Action onFinishAction = null)
    {
        var avaragePosition = this.GetAveragePlacesPosition(new List<int> { place });

        this._cameraTools = new TutorialCameraTools();
        this._cameraTools.MoveToPosition(avaragePosition, () =>
        {
            if (onFinishAction != null)
            {
                onFinishAction();
            }
        });
    }

    /// <summary>
    /// Averages x and y over known ids only and leaves z at 0; places at (2, 4) and (4, 8) give (3,
    /// 6, 0).
    /// </summary>
    private Vector3 GetAveragePlacesPosition(List<int> targetPlaces)
    {
        var result = Vector3.zero;
        var cnt = 0;

        foreach (var place in targetPlaces)
        {
            if (!this._places.ContainsKey(place))
            {
                continue;
            }

            cnt++;
            result.x += this._places[place].transform.position.x;
            result.y += this._places[place].transform.position.y;
        }

        result /= cnt;

        return result;
    }
}
