/*
 * Builds the 3D kingdoms map from a tile grid and sets up the touch camera for it. Awake creates
 * the tile pool. Init then places one pooled tile per grid cell on a 10-unit spacing, focuses the
 * camera on the player's kingdom through the id lookup filled by AddKingdomToDictionary, limits
 * camera movement to the grid, and nudges the zoom. OnMapClick opens info for a clicked kingdom.
 * The camera, canvas and tooltip template are exposed for tooltip creation.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using BitBenderGames;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class KingdomsMapView : MonoBehaviour
{
    [SerializeField]
    private KingdomsMapTilePrefab _mapTile;
    [SerializeField]
    private KingdomTooltip _tooltip;
    [SerializeField]
    private Camera _camera;
    [SerializeField]
    private MobileTouchCamera _touchCamera;
    [SerializeField]
    private Canvas _canvas;

    /// <summary>
    /// Each tile covers 10 by 10 world units on the X/Z plane.
    /// </summary>
    private Vector2 _tileSize = new Vector2(10, 10);
    private KingdomsMapPool _pool;

    private KingdomTileInfo[,] _mapInfo;
    private Dictionary<int, KingdomPrefab> _kingdomsDictionary;

    public MobileTouchCamera TouchCamera
    {
        get { return _touchCamera; }
    }
    public Camera Camera
    {
        get { return _camera; }
    }
    public Canvas Canvas
    {
        get { return _canvas; }
    }
    public KingdomTooltip Tooltip
    {
        get { return _tooltip; }
    }

    private void Awake()
    {
        _pool = new KingdomsMapPool(transform, _mapTile);
    }

    public void Init(KingdomTileInfo[,] mapInfo)
    {
        _mapInfo = mapInfo;
        
        FillMap();
        InitBoundary();
        // touch camera bug
        ReZoom();
    }

    void FillMap()
    {
        // Rebuilt on every fill, so the lookup only holds kingdoms from the current grid.
        _kingdomsDictionary = new Dictionary<int, KingdomPrefab>();

        for (int x = 0; x <= _mapInfo.GetUpperBound(0); x++)
        {
            for (int y = 0; y <= _mapInfo.GetUpperBound(1); y++)
            {
                InitTile(_mapInfo[x, y], x, y);
            }
        }

        // Runs after all tiles are initialised. If the player's kingdom id is not on the map, the
        // camera stays where it is.
        FocusKingdom(Game.State.StartUserInfo.KingdomId);
    }

    public void FocusKingdom(int kingdomId)
    {
        if (_kingdomsDictionary.ContainsKey(kingdomId))
        {
            var kingdom = _kingdomsDictionary[kingdomId];
            var kingdomAnchor = kingdom.Anchor.position;
            // Targets a point 6 units below the anchor on Z, using world X and Z as the camera's
            // 2D position; an anchor at (25, 0, 40) gives (25, 34).
            var toMove = new Vector2(kingdomAnchor.x, kingdomAnchor.z - 6);
            _touchCamera.MoveToPosition(toMove, false);
        }
    }

    private void ReZoom()
    {
        // The two steps leave the zoom value unchanged, so the effect comes only from the property
        // setters running.
        _touchCamera.CamZoom += 0.1f;
        _touchCamera.CamZoom -= 0.1f;
    }

    public void AddKingdomToDictionary(KingdomInfoCropped kingdomInfo, KingdomPrefab prefab)
    {
        // For a duplicate id, the first registered prefab is kept.
        if (!_kingdomsDictionary.ContainsKey(kingdomInfo.KingdomId))
        {
            _kingdomsDictionary.Add(kingdomInfo.KingdomId, prefab);
        }
    }

    private void InitTile(KingdomTileInfo info, int x, int y)
    {
        var obj = _pool.Get();
        obj.transform.SetParent(transform, false);
        obj.transform.localScale = Vector3.one;
        // Grid x maps to local X and grid y to local Z, so cell (3, 2) sits at (30, 0, 20).
        obj.transform.localPosition = new Vector3(x*_tileSize.x, 0, y*_tileSize.y);
        obj.Init(info, this);
        // Activated last, because pooled tiles come back inactive.
        obj.gameObject.SetActive(true);
    }

    void InitBoundary()
    {
        // GetUpperBound returns the count minus one, so a 6 by 6 grid gives 5 and 5.
        var sizeY = _mapInfo.GetUpperBound(1);
        var sizeX = _mapInfo.GetUpperBound(0);

        var min = new Vector2(
            _tileSize.x*.5f,
            _tileSize.y*.5f);

        // For a 6 by 6 grid with 10-unit tiles, the bounds are min (5, 5) and max (45, 50), with 5
        // extra units on the Z side.
        var max = new Vector2(
            (sizeX - .5f)*_tileSize.x,
            (sizeY - .5f)*_tileSize.y + (5));

        _touchCamera.BoundaryMin = min;
        _touchCamera.BoundaryMax = max;
    }

    public void OnMapClick(RaycastHit hit)
    {
        // A miss, or a hit collider without a KingdomPrefab, does nothing.
        if (hit.collider == null)
            return;

        var kingdomPrefab = hit.collider.GetComponent<KingdomPrefab>();
        if (kingdomPrefab == null) return;
        
        kingdomPrefab.ShowKingdomInfo();
    }
}
