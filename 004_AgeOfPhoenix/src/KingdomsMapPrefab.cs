/*
 * On Start, requests the kingdoms list from the manager, lays it out as a tile grid with
 * KingdomsMapTools, and hands the grid to the serialized map view once the request completes.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using UnityEngine;

public class KingdomsMapPrefab : MonoBehaviour
{
    [SerializeField] 
    private KingdomsMapView _mapView;

    private void Start()
    {
        InitMap();
    }

    private void InitMap()
    {
        Game.State.KingdomsMapManager.GetKingdomsList().Then((res) =>
        {
            var tiles = KingdomsMapTools.GetTileInfoMap(res.List);
            _mapView.Init(tiles);
        });
    }
}
